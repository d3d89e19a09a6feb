/*
 * Holds the running career event and a main-menu accessor as static state shared across scenes.
 * Setting the event also updates the analytics event name, or resets it to default on null.
 */
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
  public static class EventContext
  {
    private static IEventController currentEvent;

    public static IEventController CurrentEvent
    {
      get => currentEvent;
      set
      {
        currentEvent = value;
        Track.CurrentEventName = currentEvent == null ? default(EventName) : currentEvent.EventName;
      }
    }

    public static IMainMenuDirectAccess DirectAccessor { get; set; }
  }
}
