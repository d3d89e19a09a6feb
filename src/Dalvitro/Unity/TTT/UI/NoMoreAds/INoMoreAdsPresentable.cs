/*
 * Combines IPresentable, IView and IDisposable for the no-more-ads view without adding members.
 */
#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.NoMoreAds
{
    public interface INoMoreAdsPresentable : IPresentable, IView, IDisposable
    {
    }
}
