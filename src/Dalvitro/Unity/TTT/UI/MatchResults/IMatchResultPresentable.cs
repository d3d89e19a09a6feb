/*
 * Combines IPresentable, IView and IDisposable for match results without adding members.
 */
#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.MatchResults
{
    public interface IMatchResultPresentable : IPresentable, IView, IDisposable
    {
    }
}
