/*
 * Replay listener whose DisplayWhenReady and Stop both do nothing.
 */
using Dalvitro.Unity.TTT.Interfaces;

namespace Dalvitro.Unity.TTT.Interfaces
{
	public class NullReplayListener : IReplayListener
	{
		public void DisplayWhenReady()
		{
		}

		public void Stop()
		{
		}
	}
}
