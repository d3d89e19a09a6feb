/*
 * Declares two empty broadcast events about player 2; subscribers react to the type alone.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents
{
	public class P2ReconnectedEvent : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class P2UnavailableEvent : global::Dalvitro.Unity.IBroadcastEvent
	{
	}
}
