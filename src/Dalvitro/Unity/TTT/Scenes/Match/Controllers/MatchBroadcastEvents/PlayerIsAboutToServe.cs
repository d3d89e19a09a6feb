/*
 * Empty IBroadcastEvent; the PlayerIsAboutToServe type itself is the whole message.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents
{
  public class PlayerIsAboutToServe: IBroadcastEvent
  {
  }
}
