/*
 * Plays the tournament-won celebration. The constructor builds a TrophyOnTableAnimator, and
 * Prepare then creates the two titles, the continue button, the trophy and the shadow and hands
 * them to it. Prepare must run before Display, because Display fades title1 and the animator uses
 * the objects it was given. Continuing, by the button or the native back key, pops the back
 * handler and runs the animator's AnimateOut, which ends by calling the action passed to Display.
 * A second call to Dispose does nothing; the first releases the animator, the labels and the
 * button.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Unity.Core;
using UI=Dalvitro.Unity.TTT.UI;
using UnityEngine;
using Label=Dalvitro.Unity.TTT.UI.Widgets.Label;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
    public class TournamentWonAnimator: IMatchCompleteAnimator, IDisposable
    {
        private readonly TrophyOnTableAnimator animator;
        private readonly INativeBackListener backListener;
        
        private readonly string playerName;
        private readonly string eventName;
        
        private readonly TableScorer scorer;
        private readonly ITournamentWonAnimationStrategy strategy;
        
        private ClearPanel continueButton;
        private bool disposed;

        private Action onComplete;
        private float sideMultiplier;
        private Label title1;
        private Label title2;

        public TournamentWonAnimator(string playerName, string eventName, TableScorer scorer,
            SummaryScoreCard scoreCard, ITournamentWonAnimationStrategy strategy)
        {
            this.playerName = playerName;
            this.eventName = eventName;
            this.scorer = scorer;
            this.strategy = strategy;
            
            var set = scoreCard.GamesPlayed - 1;
            var p1 = scoreCard.P1;
            var p2 = scoreCard.P2;
            // The scorer is shown with player one a game short of the final card, beside the last
            // game's points. With 4 games played, a 3–1 result and 11–7 in the fourth game, set =
            // 3 and the table shows 2–1 at 11–7.
            var current = new SimpleScoreCard(p1.GamesWon - 1, p1.GamePoints[set], p2.GamesWon, p2.GamePoints[set]);
            animator = new TrophyOnTableAnimator(scorer, current, strategy);
            
            backListener = SL.Get<INativeBackListener>();
        }

        public IEnumerator Display(Action onComplete)
        {
            this.onComplete = onComplete;

            Context.Input.Disable();
            // The back handler is pushed so the native back key reaches OnContinue. Input stays
            // disabled until the end of the animator's AnimateIn.
            backListener.Push(OnContinue);

            animator.UpdateTableScorer();
            
            title1.FadeTo(1f, time: 0.6f);
            yield return new WaitForSeconds(0.5f);
            yield return animator.AnimateIn().Asynchronously();
        }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            
            backListener.EnsureNot(OnContinue);

            animator.DisposeIfNotNull();
            title1.DisposeIfNotNull();
            title2.DisposeIfNotNull();
            continueButton.DisposeIfNotNull();
        }

        public void Prepare()
        {
            title1 = CreateTitle1(playerName);
            title2 = CreateTitle2(eventName);
            
            // The animator keeps title1's full scale before it is shrunk to 75%, so AnimateIn can
            // scale it back up to that size.
            animator.TitleScale = title1.LocalScale;
            
            sideMultiplier = scorer.GetSide();
            
            var trophy = strategy.CreateTrophy(sideMultiplier);
            var shadow = strategy.CreateShadow();

            title1.LocalScale *= 0.75f;

            continueButton = ClearPanel.CreateContinue(OnContinue);
            animator.ContinueButton = continueButton;
            animator.SideMultiplier = sideMultiplier;
            animator.Shadow = shadow;
            animator.Title1 = title1;
            animator.Title2 = title2;
            animator.Trophy = trophy;
            
            // The shadow is unparented and set at Y 2.269, the same height the trophy drops to in
            // AnimateIn, with its X rotation zeroed and its alpha at 0 until the shadow animator
            // drives it.
            shadow.GameObject.transform.parent = null;
            shadow.Position = shadow.Position.SetY(2.269f);

            shadow.Rotation = shadow.Rotation.eulerAngles.SetX(0).ToQuaternion();
            shadow.SetAlpha(0f);
        }

        public IEnumerator Recover()
        {
            yield break;
        }

        private static Label CreateTitle1 (string name)
        {
            var txt = TempTranslationsProvider.Get("TournamentWonAnimator.PlayerWins").Fill(name);

            var font = UI.Styles.TitleBlue;
            var label = Label.Create("Title", txt, font,fontSize:(SX) 116f,strokeSize:(SX) 5f,zindex:3f+Label.AddZIndexDebugValue(0.1f), 
                textAnchor:TextAnchor2.MiddleCenter, alignment:TextAlignment2.Center, width:(SX) 850f,
                overflowX:TextOverflowX.ScaledThenHidden);
            label.X = YScreen.width/2;
            label.Y = (PY) 160f;
            
            return label;
        }

        private static Label CreateTitle2(string name)
        {
            var text = TempTranslationsProvider.Get("TournamentWonAnimator.TheAsPrefix").Fill(name);
            var font = UI.Styles.TitleSilver;
            
            var label = Label.Create("Title2", text, font,fontSize:(SX) 72f,strokeSize:(SX) (5f*0.864f),zindex:3f+Label.AddZIndexDebugValue(0.1f),
                textAnchor:TextAnchor2.MiddleCenter, alignment:TextAlignment2.Center,
                width:(SX) 950f,overflowX:TextOverflowX.ScaledThenHidden,leading:16);
            label.X = YScreen.width/2;
            
            return label;
        }

        private void OnContinue()
        {
            // Input is disabled and OnContinue is popped from the back listener before AnimateOut
            // starts. AnimateOut's last step calls the onComplete that Display stored.
            Context.Input.Disable();
            backListener.Pop(OnContinue);
            animator.AnimateOut(onComplete).Asynchronously();
        }
    }
}
