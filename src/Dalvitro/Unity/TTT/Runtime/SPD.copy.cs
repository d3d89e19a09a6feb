/*
 * Satisfies GV and IDisposable with members that do nothing.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SPD : GV, System.IDisposable
	{
		public void Dispose()
		{
		}

		public void CB()
		{
		}
	}
}
