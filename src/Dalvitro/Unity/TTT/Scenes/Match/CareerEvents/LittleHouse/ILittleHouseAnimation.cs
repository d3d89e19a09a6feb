/*
 * Disposable animation run on a given instance, with pause and resume.
 */
using Dalvitro.Unity.Widgets;
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.LittleHouse
{
    public interface ILittleHouseAnimation : IDisposable
    {
        void Animate(IInstance instance);
        void Pause();
        void Resume();
    }
}
