/*
 * Wraps one Notification value from the match scene's Notifications so it can be broadcast as an
 * event; it is fixed at construction.
 */
using static Dalvitro.Unity.TTT.Scenes.Match.Controllers.Notifications;

namespace Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents
{
	public class MatchNotification: Dalvitro.Unity.IBroadcastEvent
	{
		public MatchNotification(Notification notification)
		{
			Notification = notification;
		}
		public Notification Notification { get; private set; }
	}
}
