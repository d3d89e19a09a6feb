/*
 * Replay listener with start and stop.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IReplayListener
	{
		void Start();
		void Stop();
	}
}
