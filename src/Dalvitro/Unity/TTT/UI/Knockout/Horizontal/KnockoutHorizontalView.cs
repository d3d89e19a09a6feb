/*
 * Drives the horizontal knockout bracket screen: it sets up a round's title, play panel, ticker
 * and tree, then flies the camera to one match of that round. Each PrepareFor method rebuilds the
 * tree and snaps the camera to the exact pose the previous round's AnimateTo method ends on. The
 * following AnimateTo call therefore tweens from the old round's match to the new one. A
 * PrepareFor call must come before its AnimateTo call, because the tree view the camera targets is
 * only created in LoadRoundResources.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Knockout.Horizontal {
    public class KnockoutHorizontalView : KnockoutViewBase {
        /// <summary>
        /// Replaced by every LoadRoundResources call and null until the first PrepareFor method
        /// runs; every AnimateTo method reads it, so none may run before a PrepareFor call.
        /// </summary>
        private KnockoutHorizontalTreeView treeView;

        /// <summary>
        /// The three actions are stored for the base class's buttons; the play action is also wired
        /// to the play panel in LoadRoundResources.
        /// </summary>
        public KnockoutHorizontalView(Action requestContinue, Action requestPlay, Action requestQuit, IKnockoutHorizontalTranslations translations)
            : base(translations) {
            this.requestContinue = requestContinue;
            this.requestPlay     = requestPlay;
            this.requestQuit     = requestQuit;
        }

        /// <summary>
        /// Two-stage move with no index, since the final is a single match. The camera first tilts
        /// to 75 degrees over a fixed point for 1.3 s while ShowFinal runs. After 1.4 s (the first
        /// tween plus 0.1 s) it swings to a second fixed pose over 1.1 s, and only then is
        /// PostAnimation called.
        /// </summary>
        public void AnimateToFinal(Action onComplete) {
            Sfx.Effects.DramaticCamMove().Play();
            camera.RotateTo(x: 75.0f, y: 0.0f, z: 0.0f, time: 1.3f, easeType: iTween.EaseType.easeInOutQuad);
            camera.MoveTo(position: new Vector3(-22.0f, 1536.0f, -500.0f), time: 1.3f, easeType: iTween.EaseType.easeInOutQuad);

            treeView.ShowFinal();

            Wait.For(1.4f).Then(() => {
                camera.RotateTo(x: 40.0f, y: 0.0f, z: 0.0f, time: 1.1f, easeType: iTween.EaseType.easeInOutQuad);
                camera.MoveTo(position: new Vector3(954.0f, 331.0f, -271.0f), time: 1.1f, easeType: iTween.EaseType.easeInOutQuad);

                PostAnimation(onComplete);
            });
        }

        /// <summary>
        /// Quarter-finals hold 4 matches, so lookAtIndex is 0 to 3. The rotation (75, 0, 0) is the
        /// pose PrepareForSemis restores, so changing one means changing the other.
        /// </summary>
        public void AnimateToQuarters(int lookAtIndex, Action onComplete) {
            Sfx.Effects.DramaticCamMove().Play();
            camera.RotateTo(x: 75, y: 0, z: 0, time: 1.1f, easeType: iTween.EaseType.easeInOutQuad);
            camera.MoveTo(position: treeView.Quarters[lookAtIndex].LookAtPoint, time: 1.1f, easeType: iTween.EaseType.easeInOutQuad);

            treeView.ShowQuarters();

            PostAnimation(onComplete);
        }

        /// <summary>
        /// lookAtIndex picks one of the 16 round-1 matches. The (80, 3.597) pose must match the one
        /// PrepareForRound2 snaps to, or the next screen starts with a visible jump.
        /// </summary>
        public void AnimateToRound1(int lookAtIndex, Action onComplete) {
            Sfx.Effects.DramaticCamMove().Play();
            camera.RotateTo(x: 80.0f, y: 3.597f, time: 1.2f, easeType: iTween.EaseType.easeInOutQuad);
            camera.MoveTo(position: treeView.Round1[lookAtIndex].LookAtPoint, time: 1.2f, easeType: iTween.EaseType.easeInOutQuad);

            treeView.ShowRound1();

            PostAnimation(onComplete);
        }

        /// <summary>
        /// Round 2 has 8 matches; this pose (59, 66, 70) is the starting rotation that
        /// PrepareForQuarters restores.
        /// </summary>
        public void AnimateToRound2(int lookAtIndex, Action onComplete) {
            Sfx.Effects.DramaticCamMove().Play();
            camera.RotateTo(x: 59.0f, y: 66.0f, z: 70.0f, time: 1.3f, easeType: iTween.EaseType.easeInOutQuad);
            camera.MoveTo(position: treeView.Round2[lookAtIndex].LookAtPoint, time: 1.3f, easeType: iTween.EaseType.easeInOutQuad);

            treeView.ShowRound2();

            PostAnimation(onComplete);
        }

        /// <summary>
        /// lookAtIndex is 0 or 1 for the two semis; the pose (63, 292, 290) is repeated in
        /// PrepareForFinal.
        /// </summary>
        public void AnimateToSemis(int lookAtIndex, Action onComplete) {
            Sfx.Effects.DramaticCamMove().Play();
            camera.RotateTo(x: 63.0f, y: 292.0f, z: 290.0f, time: 0.9f, easeType: iTween.EaseType.easeInOutQuad);
            camera.MoveTo(position: treeView.Semis[lookAtIndex].LookAtPoint, time: 0.9f, easeType: iTween.EaseType.easeInOutQuad);

            treeView.ShowSemis();

            PostAnimation(onComplete);
        }

        /// <summary>
        /// The camera starts where AnimateToSemis left it, over the semi given by
        /// PreviousLookAtIndex. It is set after LoadRoundResources because it reads the newly built
        /// tree's Semis.
        /// </summary>
        public void PrepareForFinal(KnockoutHorizontalViewModel model) {
            LoadRoundResources(model);
            camera.Rotation = new Vector3(63, 292, 290).ToQuaternion();
            camera.Position = treeView.Semis[model.PreviousLookAtIndex].LookAtPoint;
            title           = CreateTitleFinal(instance);
            treeView.ProgressToFinal(model);

            TickerUnity.Display(model.TickerText);
        }

        public void PrepareForQuarters(KnockoutHorizontalViewModel model) {
            LoadRoundResources(model);
            camera.Rotation = new Vector3(59, 66, 70).ToQuaternion();
            camera.Position = treeView.Round2[model.PreviousLookAtIndex].LookAtPoint;
            title           = CreateTitleQuarterFinal(instance);
            treeView.ProgressToQuarters(model);

            TickerUnity.Display(model.TickerText);
        }

        /// <summary>
        /// Round 1 is the first screen, so there is no earlier pose to restore and the camera is
        /// not moved.
        /// </summary>
        public void PrepareForRound1(KnockoutHorizontalViewModel model) {
            LoadRoundResources(model);
            title = CreateTitleRound1(instance);
            treeView.ProgressToRound1(model);

            TickerUnity.Display(model.TickerText);
        }

        public void PrepareForRound2(KnockoutHorizontalViewModel model) {
            LoadRoundResources(model);
            camera.Rotation = new Vector3(80.0f, 3.597f, 0).ToQuaternion();
            camera.Position = treeView.Round1[model.PreviousLookAtIndex].LookAtPoint;
            title           = CreateTitleRound2(instance);
            treeView.ProgressToRound2(model);

            TickerUnity.Display(model.TickerText);
        }

        public void PrepareForSemis(KnockoutHorizontalViewModel model) {
            LoadRoundResources(model);
            camera.Rotation = new Vector3(75, 0, 0).ToQuaternion();
            camera.Position = treeView.Quarters[model.PreviousLookAtIndex].LookAtPoint;
            title           = CreateTitleSemiFinal(instance);
            treeView.ProgressToSemis(model);

            TickerUnity.Display(model.TickerText);
        }

        /// <summary>
        /// treeView is still null if no PrepareFor method ever ran, hence the null-tolerant
        /// dispose.
        /// </summary>
        protected override void OnDispose() {
            treeView.DisposeIfNotNull();
        }

        /// <summary>
        /// First step of every PrepareFor method. It loads the view's resources, builds the play
        /// panel wired to requestPlay, then builds a new tree styled by the model's trophy
        /// strategy.
        /// </summary>
        private void LoadRoundResources(KnockoutHorizontalViewModel model) {
            LoadResources("KnockoutHorizontalView");
            rightPanel = CreatePlayPanel(clearPanelYFromBottom, requestPlay);
            treeView   = new KnockoutHorizontalTreeView(model.TrophyStrategy);
        }
    }
}
