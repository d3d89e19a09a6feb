/*
 * Timed-event view for the most-returns event. It loads the arena, the most-returns colliders and
 * the table. It shows one reusable floating label for penalties and winner bonuses, each in its
 * own colour. The label is created once, starts disabled, is reset and re-animated for each
 * message, and disables itself when its fade ends. Pausing cancels the animation and hides the
 * label.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.UI.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using static Dalvitro.Unity.TTT.Assets;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns {
    public class MostReturnsView : TimedEventView {
        readonly Label   label;
        readonly Vector3 labelScale;

        /// <summary>
        /// Created with empty text, because each message's text is set later in ShowLabelWithText.
        /// </summary>
        static Label CreateLabel() {
            return Label.Create("MostReturnsLabel", string.Empty, null, Fonts.CooperBlackBt, (SX)40, null, null, null, 1 + Label.AddZIndexDebugValue(0.1f), null, Color.white, null, (SX)460, null, TextAnchor2.MiddleCenter, TextAlignment2.Center, TextOverflowX.Wrapped, null, null, null, (SX)4f);
        }

        public MostReturnsView(
            TimedEventViewModel viewModel, Action requestPause, Action onTimerFired
        ) : base(viewModel, requestPause, onTimerFired) {
            label = CreateLabel();
            // The starting scale is kept so that each new message undoes the 1.5x growth from the
            // previous one.
            labelScale = label.LocalScale;
            label.Disable();
        }

        /// <summary>
        /// Both writers fill a translation template with the value. The penalty value is a float
        /// and the bonus value is an int.
        /// </summary>
        public void WritePenalty(float penalty) {
            ShowLabelWithText(TempTranslationsProvider.Get("MostReturns.Penalty").Fill(penalty), "d81400".FromHex());
        }

        public void WriteWinnerBonus(int bonus) {
            ShowLabelWithText(TempTranslationsProvider.Get("MostReturns.Bonus").Fill(bonus), "16ae48".FromHex());
        }

        protected override void CreateEnvironment() {
            Controllers.Environment.LoadArena(viewModel.ArenaData);
            Controllers.Environment.LoadCollidersForMostReturns(viewModel.ArenaData);
            Controllers.Environment.LoadTable(viewModel.ArenaData.TableIndex);
        }

        /// <summary>
        /// Tweens are stopped before the label is disabled, so a half-finished fade, rise or growth
        /// does not continue.
        /// </summary>
        protected override void OnPause() {
            base.OnPause();
            label.StopAllTweens();
            label.Disable();
        }

        /// <summary>
        /// StopAllTweens runs first, so a message that arrives while the last one is still
        /// animating starts from a clean state: horizontally centred, at its original scale and
        /// fully opaque.
        /// </summary>
        void ShowLabelWithText(string text, Color colour) {
            label.StopAllTweens();
            label.Position   = new Point(YScreen.width / 2f, (PY)240);
            label.LocalScale = labelScale;
            label.SetAlpha(1);
            label.Color = colour;
            label.Text  = text;
            label.Enable();

            // All three tweens share a 0.7 s delay and a 1.8 s duration. The text holds still for
            // 0.7 s, then fades while rising and growing to 1.5 times its size, and it is disabled
            // 2.5 s after the call. Only the rise ignores time scale.
            const float time  = 1.8f;
            const float delay = 0.7f;
            label.FadeTo(0, time: time, easeType: iTween.EaseType.linear, delay: delay, onComplete: () => label.Disable());
            label.MoveAdd(time: time, easeType: iTween.EaseType.linear, ignoreTimeScale: true, y: (SY)150, delay: delay);
            label.ScaleTo(
                time: time, scale: labelScale * 1.5f, delay: delay,
                easeType: iTween.EaseType.linear, loop: iTween.LoopType.none
            );
        }
    }
}
