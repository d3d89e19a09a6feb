/*
 * Disposable event controller with a name, a start call and a save of its EventGameState.
 */
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.DTO;
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
  public interface IEventController : IDisposable
  {
    EventName EventName { get; }

    EventGameState SaveGameState();

    void StartEvent();
  }
}
