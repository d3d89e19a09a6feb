/*
 * Declares three empty broadcast events for clearing the screen, pausing and resuming; the type is
 * the message.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents
{
	public class ClearScreenEvent : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class EventPaused : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class EventResumed : global::Dalvitro.Unity.IBroadcastEvent
	{
	}
}
