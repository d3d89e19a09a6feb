/*
 * A settable int score, and a counter that advances with Next.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IHasScore
	{
		int Score { get; set; }
	}

	public interface ICounter
	{
		int Current { get; }
		int Next();
	}
}
