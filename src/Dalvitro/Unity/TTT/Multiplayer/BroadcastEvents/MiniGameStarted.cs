/*
 * Declares an empty broadcast event whose type alone is the signal.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents
{
	public class MiniGameStarted: Dalvitro.Unity.IBroadcastEvent
	{
	}
}
