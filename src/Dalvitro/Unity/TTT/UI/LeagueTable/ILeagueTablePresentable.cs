/*
 * Combines IPresentable, IView and IDisposable for the league table without adding members.
 */
#region

using System;
using Dalvitro.Unity.TTT.Interfaces.Ui;

#endregion

namespace Dalvitro.Unity.TTT.UI.LeagueTable
{
    public interface ILeagueTablePresentable : IPresentable, IView, IDisposable
    {
    }
}
