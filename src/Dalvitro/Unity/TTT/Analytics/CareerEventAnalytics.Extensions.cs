/*
 * Maps a career medal to the analytics EventResult: gold, silver and bronze map to their
 * namesakes, and any other medal value becomes Lost.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;

namespace Dalvitro.Unity.TTT.Analytics
{
  public static class EventResultHelp
  {
    public static EventResult ToAnalyticResult(this Medal medal)
    {
      switch (medal)
      {
        case Medal.Gold:
          return EventResult.Gold;
        case Medal.Silver:
          return EventResult.Silver;
        case Medal.Bronze:
          return EventResult.Bronze;
      }
      return EventResult.Lost;
    }
  }
}
