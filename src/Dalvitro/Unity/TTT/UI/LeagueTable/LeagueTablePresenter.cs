/*
 * Forwards the league table screen's continue, play and quit requests to callbacks supplied by the
 * constructor, so the presenter holds no navigation logic of its own. Its event methods are entry
 * points for the view, and each one calls its callback straight away.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.UI.LeagueTable
{
    public class LeagueTablePresenter : Presenter<ILeagueTablePresentable>
    {
        #region Fields

        private readonly Action requestContinue;
        private readonly Action<IRestartMatches> requestPlay;
        private readonly Action requestQuit;

        #endregion

        public LeagueTablePresenter(Action requestQuit, Action<IRestartMatches> requestPlay, Action requestContinue)
            : base(true)
        {
            this.requestQuit = requestQuit;
            this.requestPlay = requestPlay;
            this.requestContinue = requestContinue;
        }

        #region Events

        public void OnContinueRequested()
        {
            requestContinue();
        }

        public void OnPlayRequested(LeagueTableView leagueTableView)
        {
            // The view itself is passed on as the IRestartMatches target, so the play callback
            // receives whatever restart behaviour that view provides.
            requestPlay(leagueTableView);
        }

        public void OnQuitRequested()
        {
            requestQuit();
        }

        #endregion

        protected override void OnDispose()
        {
            AutoDisposeIfRequired();
        }
    }
}
