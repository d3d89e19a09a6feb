/*
 * Career event controller that also builds an intro given a quit Action.
 */
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
    public interface ICareerEventController : IEventController, IDisposable
    {
        ICareerEventIntro CreateIntro(Action onQuit);
    }
}
