/*
 * Declares three empty broadcast events, about connection failure, forfeit and resuming; each
 * carries no data, so the type is the whole message.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents
{
	public class ConnectionFailedEvent : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class P2Forfeits : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class PrepareToResumeEvent : global::Dalvitro.Unity.IBroadcastEvent
	{
	}
}
