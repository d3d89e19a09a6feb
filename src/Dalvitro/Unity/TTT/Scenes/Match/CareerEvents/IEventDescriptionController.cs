/*
 * Event description controller with a write-only parent. Display takes an Action and Prepare takes
 * an optional one. It also has enable and disable calls and returns its ticker text.
 */
using Dalvitro.Unity.Widgets;
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
    public interface IEventDescriptionController : IDisposable
    {
        IInstance Parent { set; }

        void Disable();
        void Display(Action onComplete);
        void Enable();
        string GetTickerText();
        void Prepare(Action onComplete = null);
    }
}
