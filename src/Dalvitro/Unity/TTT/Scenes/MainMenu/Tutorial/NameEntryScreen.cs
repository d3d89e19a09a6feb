/*
 * Runs the tutorial step where the player types a display name. Display subscribes to the keyboard
 * service, builds a dialog holding a pulsing name label and slides in a skip label, then shows the
 * keyboard and enables input before calling the completion callback. Each keystroke goes through
 * UpdateText, which restyles the label. A keyboard completion or a skip tap goes through
 * OnNameEntered, which tidies the name, stores it on the player and animates everything out before
 * ExitScreen. The keyboard field doubles as a once-only guard: it is nulled after the first
 * completion, so later completions do nothing and OnDispose skips unsubscribing.
 */
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using System;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
    public class NameEntryScreen : TutorialScreen {
        private readonly IPlayer     player;
        private          TutorialDialog      dialog;
        private          IKeyboard           keyboard;
        private          Label               playerLabel;
        private          bool                playerLabelClicked;
        private          Label               skipButton;

        public NameEntryScreen(IPlayer player, ITutorialScreenInputs inputs) : base(inputs)
        {
            this.player = player;
        }

        /// <summary>
        /// Runs as a coroutine. The dialog animates in with a 0.1 s delay and a 0.4 s move, so it
        /// arrives at about 0.5 s. The 0.8 s wait keeps the label pulse, the keyboard and input off
        /// until after that, and oc fires only at the end.
        /// </summary>
        private IEnumerator Display(Action oc)
        {
            UnityEngine.Debug.Log("NameEntryScreen.Display: getting keyboard.");
            keyboard = SL.Get<IKeyboard>();
            // Handlers are attached before Initialise and are removed in OnDispose only while
            // keyboard is still set.
            keyboard.ValueChanged += UpdateText;
            keyboard.Completed    += OnNameEntered;
            keyboard.Initialise(Profile.Name, Profile.NameMask, Profile.NameMinLength, Profile.NameMaxLength, !Profile.HasEnteredName);

            var viewModel = new TutorialDialogViewModel(16, 8, graphicCache, TempTranslationsProvider.Get("Tutorial.NameEntryScreen"), TempTranslationsProvider.Get("Tutorial.HelloThere"), new SPoint(285, 122), (SX)510);
            dialog = new TutorialDialog(viewModel, graphicCache);
            // The label is parented to dialog.Content, so it moves with the dialog panel and
            // starts out showing the stored profile name.
            playerLabel = Label.Create("PlayerLabel", Profile.Name, null, Assets.Fonts.TrebuchetMs, (SX)50, dialog.Content, new SPoint(viewModel.CentreX, 196), null, null, null, Color.white, null, (SX)510, null, TextAnchor2.MiddleCenter, TextAlignment2.Center, TextOverflowX.ScaledThenHidden, null, null, null, (SX)3.5f);
            playerLabel.MakeClickable(OnPlayerLabelClicked);

            skipButton = Label.Create("SkipButton", TempTranslationsProvider.Get("Tutorial.Skip"), Styles.TitleBlue, null, (SX)40, null, new SPoint(-5, 40), null, 1, null, null, null, null, null, TextAnchor2.TopRight, null, null, null, null, null, (SX)4);
            // Waits 0.6 s, then slides the skip label in over 0.4 s to an x of its own width plus
            // 60. OnNameEntered slides it back to -5, its starting x.
            skipButton.MoveTo(0.6f, iTween.EaseType.easeOutQuad, null, null, 0.4f, skipButton.Size.Width + (SX)60);
            // Skipping submits the default name through the same path as a typed name.
            skipButton.MakeClickable(() => OnNameEntered(Config.DefaultName));

            dialog.Animate(0.4f, new Point(YScreen.width, (PY)20), new PPoint(310, 20), 0.1f);
            yield return new WaitForSeconds(0.8f);
            // The ping-pong fade keeps the label pulsing until UpdateText sees text that differs
            // from the stored name.
            playerLabel.FadeTo(0.4f, null, iTween.EaseType.linear, null, true, iTween.LoopType.pingPong, null, 0.5f);
            UnityEngine.Debug.Log("NameEntryScreen.Display: keyboard.show()");
            keyboard.Show();
            Context.Input.Enable();
            oc();
        }

        /// <summary>
        /// A second call, from a skip tap after a keyboard completion, returns at once because
        /// keyboard was already set to null here.
        /// </summary>
        private void OnNameEntered(string name)
        {
            if (keyboard == null) {
                return;
            }
            // Collapses any run of two or more whitespace characters to one space, e.g. "Ann
            // Lee" becomes "Ann Lee". A single tab is left as it is.
            name = Regex.Replace(name, @"\s{2,}", " ");
            // The length check runs on the collapsed text, so runs of spaces cannot pad a short
            // name past the minimum.
            if (name.Length < Profile.NameMinLength) {
                name = Config.DefaultName;
            }
            player.Name = name;
            keyboard.HideAndDispose();
            keyboard = null;
            // Null as the first argument starts the move back at once, with no delay.
            skipButton.MoveTo(null, iTween.EaseType.linear, null, null, 0.4f, -(float)(SX)5);
            // The dialog is moved up by 200 and not disposed here; OnDispose disposes it after
            // ExitScreen.
            dialog.AnimateOut(0.4f, 0, null, -(float)(SY)200, iTween.EaseType.easeInQuad, ExitScreen);
            // Reports whether the stored name differs from the default, so a skip or a too-short
            // entry counts as false.
            Analytics.Track.OnBoardingNameEntryComplete(Config.DefaultName != player.Name);
        }

        private void OnPlayerLabelClicked()
        {
            keyboard.Show();
            // Only the first tap clears the preset name, so the player types from empty. Later
            // taps just reopen the keyboard and keep the current text.
            if(!playerLabelClicked) {
                keyboard.SetText(string.Empty);
                playerLabelClicked = true;
                playerLabel.Text   = string.Empty;
            }
        }

        protected override void OnDisplay(Action oc)
        {
            // The tutorial is marked viewed as soon as this screen starts, before the player
            // enters a name.
            Data.Settings.Tutorial.Viewed = true;

            Display(oc).Asynchronously();
        }

        protected override void OnDispose()
        {
            if(keyboard != null) {
                keyboard.ValueChanged -= UpdateText;
                keyboard.Completed    -= OnNameEntered;
                keyboard              .Dispose();
            }
            skipButton.DisposeIfNotNull();
            dialog    .DisposeIfNotNull();
        }

        /// <summary>
        /// Suspend and ResumeAndRender wrap the changes so the label redraws once. Text shorter
        /// than the minimum length is drawn in red, and other text in white.
        /// </summary>
        private void UpdateText(string t)
        {
            playerLabel.Suspend();
            // Typing the stored name back in leaves the pulse running.
            if (t != Profile.Name) {
                playerLabel.StopAllTweens();
                playerLabel.SetAlpha(1);
            }
            playerLabel.Text  = t;
            playerLabel.Color = playerLabel.Text.Length < Profile.NameMinLength ? ColorExtensions.FromRGBA(182, 18, 0, 255) : Color.white;
            playerLabel.ResumeAndRender();
        }
    }
}
