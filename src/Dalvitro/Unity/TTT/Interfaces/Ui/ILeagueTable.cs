/*
 * League table view that can also restart matches. Each prepare step has a matching display step,
 * for the next match or the summary, and every transition reports completion through a callback.
 * SaveGameState returns a nullable int.
 */
using System;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;

namespace Dalvitro.Unity.TTT.Interfaces.Ui
{
    public interface ILeagueTable: IView, IRestartMatches
    {
        #region Public methods

        void DisplayNextMatch(Action oc);

        void DisplaySummary(Action oc);

        void Hide(Action oc);

        void HideLeftwards(Action oc);

        void PrepareForNextMatch(LeagueMatch firstMatch, Action oc);

        void PrepareForSummary(Action oc);

        int? SaveGameState();
        #endregion
    }
}
