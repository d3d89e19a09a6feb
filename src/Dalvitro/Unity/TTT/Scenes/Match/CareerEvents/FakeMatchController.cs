/*
 * Stands in for a real match with two clickable labels, one for a win and one for a loss, plus a
 * label showing the best-of count. Clicking either label disposes the labels, builds a scripted
 * score card and opens the match results screen through the screen factory. The quit and restart
 * actions are handed straight to that screen. Its continue action calls either the playerWon or
 * the playerLost callback with the screen and the score card.
 */
#region Using Directives

using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using Dalvitro.Unity.TTT.UI.Widgets;
using UnityEngine;
using ScoreCard = Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay.ScoreCard;
using SummaryScoreCard = Dalvitro.Unity.TTT.Scenes.Match.Models.SummaryScoreCard;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.Services;

#endregion

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents {

    public class FakeMatchController : IDisposable {
        #region Constants and Fields

        private readonly MatchDetails matchDetails;
        private readonly Action requestQuit;
        private readonly Action requestRestart;
        private readonly Action<IMatchResults, IScoreCard> playerWon;
        private readonly Action<IMatchResults, IScoreCard> playerLost;
        private readonly Label loseLabel;
        private readonly Label winLabel;
        private readonly Label bestOfLabel;

        /// <summary>
        /// Stays null until a label is clicked, and Dispose tolerates that through
        /// DisposeIfNotNull.
        /// </summary>
        private IMatchResults resultScreen;

        #endregion

        #region Constructors

        public FakeMatchController(
            MatchDetails matchDetails, Action requestQuit, Action requestRestart,
            Action<IMatchResults, IScoreCard> playerWon, Action<IMatchResults, IScoreCard> playerLost) {
            this.matchDetails = matchDetails;
            this.requestQuit = requestQuit;
            this.requestRestart = requestRestart;
            this.playerWon = playerWon;
            this.playerLost = playerLost;

            // The screen fades in and input is enabled here, so the labels can be clicked as soon
            // as the controller is built.
            TTT.Widgets.Screen2.FadeIn();
            Context.Input.Enable();

            // The text is built from the match details. For example, a BestOf of 3 shows "Best of:
            // 3".
            bestOfLabel = Label.Create(
                "BestOf", "Best of: " + matchDetails.BestOf, position: new SPoint(75, 50),
                font: Assets.Fonts.CooperBlackBt, fontSize: (SX)34f, color: Color.white,
                width: (SX)391f, textAnchor: TextAnchor2.TopLeft);
            winLabel = Label.Create(
                "WinLabel", "Player WINs", position: new SPoint(100, 100),
                font: Assets.Fonts.CooperBlackBt, fontSize: (SX)40f, color: Color.white, width: (SX)460f,
                textAnchor: TextAnchor2.TopLeft);
            loseLabel = Label.Create(
                "LoseLabel", "Player LOSEs", position: new SPoint(100, 150),
                font: Assets.Fonts.CooperBlackBt, fontSize: (SX)40f, color: Color.white, width: (SX)460f,
                textAnchor: TextAnchor2.TopLeft);
            // These two click handlers are the only way this controller moves forward.
            winLabel.MakeClickable(OnWin);
            loseLabel.MakeClickable(OnLose);
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// This runs at the start of OnWin and OnLose, before resultScreen is assigned, so it
        /// removes only the labels there. The result screen is disposed only by a later call.
        /// </summary>
        public void Dispose() {
            bestOfLabel.DisposeIfNotNull();
            loseLabel.DisposeIfNotNull();
            winLabel.DisposeIfNotNull();
            resultScreen.DisposeIfNotNull();
        }

        #endregion

        #region Methods

        private void OnLose() {
            Dispose();
            // Scripted score: the loser reaches 11 to 0 and then wins 2 points. That gives 2 to 11
            // before the game is awarded, which avoids a whitewash.
            var score = new ScoreCard(11, 1);
            for (var i = 0; i < 11; i++) {
                score.P1.LosePoint();
                score.P2.WinPoint();
            }
            for (var i = 0; i < 2; i++) {
                score.P1.WinPoint();
                score.P2.LosePoint();
            }
            // After the point loops, the game result is recorded explicitly on both players.
            score.P1.LoseGame();
            score.P2.WinGame();
            ShowResultsScreen(score, playerLost);
        }

        private void OnWin() {
            Dispose();
            // This mirrors OnLose: the player reaches 11 to 0, then concedes 2, and wins the game
            // 11 to 2.
            var score = new ScoreCard(11, 1);
            for (var i = 0; i < 11; i++) {
                score.P1.WinPoint();
                score.P2.LosePoint();
            }
            for (var i = 0; i < 2; i++) {
                score.P1.LosePoint();
                score.P2.WinPoint();
            }
            score.P1.WinGame();
            score.P2.LoseGame();
            ShowResultsScreen(score, playerWon);
        }

        private void ShowResultsScreen(IScoreCard scoreCard, Action<IMatchResults, IScoreCard> onContinue) {
            // The ticker is set up here because this screen can open without the normal match
            // flow.
            TickerUnity.Initialise();
            TickerUnity.LoadResources();
            SummaryScoreCard summaryScoreCard = new SummaryScoreCard(scoreCard);
            // The continue lambda reads resultScreen when it is invoked, not when it is created.
            // By then the field is assigned, so the callback receives this screen.
            resultScreen =
                SL.Get<IScreenFactory>().CreateResultsForMatch(
                    matchDetails.Player1, matchDetails.Player2, summaryScoreCard, requestQuit, requestRestart,
                    () => onContinue(resultScreen, scoreCard));
            // Input is enabled only after the screen has been prepared and displayed, as the last
            // step of the chain.
            Chains.Start
                .With(resultScreen.Prepare)
                .Then(resultScreen.Display)
                .Then(Context.Input.Enable)
                .Run();
        }

        #endregion
    }
}
