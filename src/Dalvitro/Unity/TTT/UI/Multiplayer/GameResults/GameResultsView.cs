/*
 * Displays the end-of-match overlay with the winner's name, the two players' game counts and a
 * best-of line, all fixed by the constructor. OnPrepare builds the three labels and keeps the
 * group disabled. OnDisplay enables the group, fades in a modal backdrop and animates the labels
 * in, and AnimateOut sends them back out. Both animations report completion through the score
 * label's fade.
 */
using System;
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using static Dalvitro.Unity.TTT.Widgets.Fade;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.GameResults {
    public class GameResultsView : View<NullPresenter>, IGameResults {
        private readonly int bestOf;
        private readonly int p1Games;
        private readonly int p2Games;
        private readonly IGameResultsTranslations translations;
        private readonly string winnerName;

        private Label bestOfText;
        private IModalToken fadeToken;
        private IInstance instance;
        private Label score;
        private Label title;

        public GameResultsView(string winnerName, int p1Games, int p2Games, int bestOf,
            IGameResultsTranslations translations) : base(new NullPresenter()) {
            this.winnerName = winnerName;
            this.p1Games = p1Games;
            this.p2Games = p2Games;
            this.bestOf = bestOf;
            this.translations = translations;
            // Opts out of back-button handling, unlike DisconnectConfirmView, which registers a
            // cancel action.
            DisableBackButtonSupport();
        }

        public void AnimateOut(Action oc) {
            fadeToken.FadeOutAndDispose(0.2f, 0.4f);
            // The title and best-of line leave toward opposite offsets over the same 0.5 s the
            // score takes to fade, so the callback fires as the exit finishes.
            title.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.5f, YScreen.width * 2);
            bestOfText.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.5f, -YScreen.width);
            score.FadeTo(0f, time: 0.5f, onComplete: oc);
        }

        protected override void OnDisplay(Action oc) {
            // The backdrop at z 50 and the overlay group at 51 keep the labels drawn above it.
            fadeToken = Fade.GoModalWithGraphic(0f, 0.4f, 0.4f, 50);
            instance.Enable();
            // The title and best-of line enter from opposite offsets over 0.5 s. The score starts
            // 0.2 s later and ends at 0.7 s as the last step, so its completion carries the
            // callback.
            title.MoveFrom(null, iTween.EaseType.easeOutQuad, iTween.LoopType.none, null, Space.Self, 0.5f,
                -YScreen.width);
            bestOfText.MoveFrom(null, iTween.EaseType.easeOutQuad, iTween.LoopType.none, null, Space.Self, 0.5f,
                YScreen.width * 2);
            score.FadeFrom(0f, delay: 0.2f, time: 0.5f, easeType: iTween.EaseType.easeOutQuad, onComplete: oc);
        }

        protected override void OnDispose() {
            instance.DisposeIfNotNull();
            fadeToken.DisposeIfNotNull();
        }

        protected override void OnPrepare() {
            instance = new OverlayGroup("GameResults", position: new PPoint(0, 0), zOrder: 51);
            title = Label.Create("Title", translations.Title.Text.Fill(winnerName), Styles.TitleBlue,
                parent: instance, position: new SPoint(480, 190), fontSize: (float)(SX)88f, padding: 8.666667f,
                strokeSize: (float)(SX)3.52f, zindex: 2 + Label.AddZIndexDebugValue());
            // The score template is filled with p1Games then p2Games, for example 2 and 1 in that
            // order, whoever won.
            score = Label.Create("Score", translations.Score.Text.Fill(p1Games, p2Games), Styles.TitleSilver,
                parent: instance, fontSize: (float)(SX)111f, position: new SPoint(480, 320), padding: 10.931818f,
                strokeSize: (float)(SX)4.44f, zindex: 2 + Label.AddZIndexDebugValue());
            bestOfText = Label.Create("BestOf", GetBestOfText(), Styles.TitleBlue, parent: instance,
                position: new SPoint(480, 420), padding: 11.52f, leading: (float)(SX)3.072f,
                fontSize: (float)(SX)48f, zindex: 2 + Label.AddZIndexDebugValue());
            // Disabled here so the labels stay hidden until OnDisplay re-enables the group and
            // starts their animations.
            instance.Disable();
        }

        /// <summary>
        /// Only best-of counts 1, 3 and 5 have a translation, and any other value, such as 7, gives
        /// the label no text.
        /// </summary>
        private string GetBestOfText() {
            switch (bestOf) {
                case 1:
                    return translations.BestOfOne.Text;
                case 3:
                    return translations.BestOfThree.Text;
                case 5:
                    return translations.BestOfFive.Text;
                default:
                    return string.Empty;
            }
        }
    }
}
