/*
 * Tracks the expanded, visible, serving-player and warning state for an OverlayScorerView so the
 * view is only sent changes it needs. Display and Recover show the scorer expanded and visible;
 * Expand, Contract, Hide and Restore return early when already in the requested state. The last
 * scorecard and both players' warnings are kept so any update, including the one after a hide
 * animation, redraws with the full current state.
 */
using System;
using Dalvitro.Unity.TTT.Models.Multiplayer;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class OverlayScorer : IDisposable
    {
        private readonly OverlayScorerView view;
        private ISimpleScoreCard scoreCard;
        /// <summary>
        /// False until the first serve call, which reveals the glow stick; later calls move it.
        /// </summary>
        private bool servingPlayerIdentified;
        private bool expanded;
        /// <summary>
        /// Starts false: Hide does nothing and Expand or Contract pass false until Display or
        /// Recover sets it.
        /// </summary>
        private bool visible;
        private Warnings p1Warning;
        private Warnings p2Warning;

        public OverlayScorer(IInstance parent)
        {
            view = new OverlayScorerView(parent);
        }

        public bool Expanded
        {
            get
            {
                return expanded;
            }
        }

        public void Contract()
        {
            if (!expanded)
                return;

            expanded = false;
            view.Contract(visible);
        }

        public void Display(ScorerModel model)
        {
            Display(model.P1Name, model.P2Name, model.P1Country, model.P2Country);
        }

        public void Display(string p1Name, string p2Name, int p1Country, int p2Country)
        {
            view.Display(p1Name, p2Name, p1Country, p2Country);

            expanded = true;
            visible = true;
        }

        public void Dispose()
        {
            view.Dispose();
        }

        public void Expand()
        {
            if (expanded)
                return;

            expanded = true;
            view.Expand(visible);
        }

        public void Hide()
        {
            if (!visible)
                return;

            visible = false;
            view.PauseAnimation();
            // OnHideComplete redraws with the stored state once the hide finishes, passing false
            // as the final flag.
            view.Hide(OnHideComplete);
        }

        public void Player1ToServe()
        {
            if (servingPlayerIdentified)
                view.MoveGlowStickToPlayer1();
            else
                view.RevealGlowStickForPlayer1();

            servingPlayerIdentified = true;
        }

        public void Player2ToServe()
        {
            if (servingPlayerIdentified)
                view.MoveGlowStickToPlayer2();
            else
                view.RevealGlowStickForPlayer2();

            servingPlayerIdentified = true;
        }

        public void Recover(string p1Name, string p2Name, int p1Country, int p2Country)
        {
            view.DisplayForRecovery(p1Name, p2Name, p1Country, p2Country);

            expanded = true;
            visible = true;
        }

        public void Restore()
        {
            if (visible) // no need to restore if we haven't been hidden
                return;

            visible = true;
            // Animation is resumed before Restore, mirroring Hide, which pauses it before hiding.
            view.ResumeAnimation();
            view.Restore();
        }

        public void Update(ISimpleScoreCard scoreCard)
        {
            this.scoreCard = scoreCard;
            // Keeps the stored warnings; the four-argument overload replaces them.
            view.Update(scoreCard, p1Warning, p2Warning, true);
        }

        public void Update
        (
            ISimpleScoreCard scoreCard,
            Warnings p1Warning,
            Warnings p2Warning
        )
        {
            this.scoreCard = scoreCard;
            this.p1Warning = p1Warning;
            this.p2Warning = p2Warning;

            view.Update(scoreCard, p1Warning, p2Warning, true);
        }

        private void OnHideComplete()
        {
            // If Update has not run, a SimpleScoreCard of four zeros is drawn with the warnings.
            view.Update(scoreCard ?? new SimpleScoreCard(0, 0, 0, 0), p1Warning, p2Warning, false);
        }

        public void ShowWarningToPlayer1(Warnings warning)
        {
            p1Warning = warning;
            // The warning shows at once without changing the stored scorecard; the other player's
            // warning is resent unchanged.
            view.Update(scoreCard ?? new SimpleScoreCard(0, 0, 0, 0), p1Warning, p2Warning, false);
        }

        public void ShowWarningToPlayer2(Warnings warning)
        {
            p2Warning = warning;
            view.Update(scoreCard ?? new SimpleScoreCard(0, 0, 0, 0), p1Warning, p2Warning, false);
        }
    }
}
