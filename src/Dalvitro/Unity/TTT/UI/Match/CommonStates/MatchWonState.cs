/*
 * Shows the results of a won match. The caller sets the winner's name and the score card before
 * entering. The base class entry flow asks for the results display, and the screen it returns is
 * disposed on leave.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.UI.Match.Interfaces;

namespace Dalvitro.Unity.TTT.UI.Match.CommonStates
{
    public class MatchWonState : MatchCompleteState
    {
        IMultiplayerMatchResults resultsScreen;

        public MatchWonState(IMatchStateMachine sm, IMatchStatePresenter p) : base(sm, p)
        {
        }

        /// <summary>
        /// Both properties are only read in OnDisplayMatchResults, so they have to be set before
        /// that display is requested.
        /// </summary>
        public ISimpleScoreCard ScoreCard { private get; set; }

        public string WinnersName { private get; set; }

        protected override void OnDisplayMatchResults()
        {
            // The three callbacks come from the base class and are the options the results screen
            // offers.
            resultsScreen = view.DisplayMatchResults(WinnersName, model.Player1, model.Player2, ScoreCard, model.BestOf, OnContinueToNextMatch, OnQuit, OnContinueToMainMenu);
        }

        protected override void OnEnter()
        {
            // Does nothing beyond the base entry.
            base.OnEnter();
        }

        protected override void OnLeave()
        {
            resultsScreen.DisposeIfNotNull();
        }
    }
}
