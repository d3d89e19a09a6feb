/*
 * Combines IPresentable, IView and IDisposable for the local-only menu without adding members.
 */
#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.Menu
{
    public interface ILocalOnlyMenuPresentable : IPresentable, IView, IDisposable
    {
    }
}
