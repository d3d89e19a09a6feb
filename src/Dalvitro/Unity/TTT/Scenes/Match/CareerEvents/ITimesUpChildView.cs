/*
 * Disposable times up child view that loads its resources under a parent with a given material.
 */
using Dalvitro.Unity.Widgets;
using System;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents
{
    public interface ITimesUpChildView : IDisposable
    {
        void LoadResources(IInstance parent, IMaterialis material);
    }
}
