/*
 * Combines IPresentable, IView and IDisposable for the bat selector without adding members.
 */
#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.BatSelector
{
    public interface IBatSelectorPresentable : IPresentable, IView, IDisposable
    {
    }
}
