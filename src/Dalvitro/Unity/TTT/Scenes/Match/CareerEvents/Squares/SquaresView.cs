/*
 * Shows the Squares event screen on top of the shared timed-event view. It loads the Squares
 * arena, colliders and table, fades in the bronze, silver and gold medals one after another, and
 * pops up bonus messages. WriteBonus and WriteWinner each format a translated string with the
 * bonus and pass it to WriteBonusText, which builds a short-lived animated label.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Squares
{
    using System;
    using Dalvitro.Unity.Extensions;
    using Dalvitro.Unity.TTT.Interfaces;
    using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.TimedEventsCommon;
    using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
    using Dalvitro.Unity.TTT.UI.Widgets;
    using UnityEngine;
    using Environment = Dalvitro.Unity.TTT.Scenes.Match.Controllers.Environment;

    public class SquaresView : TimedEventView
    {
        public SquaresView(TimedEventViewModel viewModel, Action requestPause, Action onTimerFired) : base(viewModel, requestPause, onTimerFired)
        {
        }

        public void WriteBonus(int bonus)
        {
            WriteBonusText(TempTranslationsProvider.Get("CareerEventsSquares.SquaresBonus").Fill(bonus));
        }

        public void WriteWinner(int bonus)
        {
            WriteBonusText(TempTranslationsProvider.Get("CareerEventsSquares.WinnerBonus").Fill(bonus));
        }

        /// <summary>
        /// Each call makes a new label that removes itself, so several bonus labels can be on
        /// screen at once.
        /// </summary>
        void WriteBonusText(string text)
        {
            var bonusTextWidget = Label.Create(
                name: "SquaresBonus",
                text: text,
                font: Assets.Fonts.CooperBlackBt,
                fontSize: (float)(SX)34);

            bonusTextWidget.Position = new PPoint(548, 250);
            bonusTextWidget.SetAlpha(1 + Label.AddZIndexDebugValue(0.1f));
            bonusTextWidget.Color = "16ae48".FromHex();
            bonusTextWidget.Width = (float)(SX)391;
            bonusTextWidget.TextAnchor = TextAnchor2.BottomCenter;
            bonusTextWidget.Alignment = TextAlignment2.Center;
            bonusTextWidget.OverflowX = TextOverflowX.Wrapped;
            bonusTextWidget.StrokeSize = (float)(SX)3.4f;

            // The label grows to 1.5 times its scale over 0.8 seconds while fading to 0 over 0.9
            // seconds, and is destroyed when the fade ends.
            bonusTextWidget.FadeTo(
                alpha: 0,
                easeType: iTween.EaseType.linear,
                time: 0.8f + 0.1f,
                onComplete: () =>
                {
                    bonusTextWidget.Destroy();
                });

            // This movement only starts after the 0.8 second delay, when the fade has 0.1 seconds
            // left.
            bonusTextWidget.MoveAdd(
                position: null,
                easeType: iTween.EaseType.linear,
                isLocal: true,
                delay: 0.8f,
                time: (float)(SX)150,
                onComplete: null);

            bonusTextWidget.ScaleTo(
                scale: bonusTextWidget.LocalScale * 1.5f,
                time: 0.8f,
                easeType: iTween.EaseType.linear);
        }

        protected override void CreateEnvironment()
        {
            Environment.LoadArena(viewModel.ArenaData);
            Environment.LoadCollidersForSquares(viewModel.ArenaData);
            Environment.LoadSquaresTable();
        }

        protected override void OnDisplayScreenWidgets()
        {
            // The base widgets are shown first; the medals are then created and made fully
            // transparent so they can fade in.
            base.OnDisplayScreenWidgets();

            CreateBronzeMedal();
            CreateSilverMedal();
            CreateGoldMedal();

            this.bronzeMedal.SetAlpha(0);
            this.silverMedal.SetAlpha(0);
            this.goldMedal.SetAlpha(0);

            // Each step hands onComplete to its fade, so the chain waits for it. Bronze fades in
            // from 0.6 to 0.9 seconds, silver from 1.1 to 1.4 and gold from 1.6 to 1.9.
            Dalvitro.Unity.Chains.Start.Wait(0.6f).Then(onComplete =>
            {
                this.bronzeMedal.FadeTo(1, time: 0.3f, onComplete: onComplete);
            }).Wait(0.2f).Then(onComplete =>
            {
                this.silverMedal.FadeTo(1, time: 0.3f, onComplete: onComplete);
            }).Wait(0.2f).Then(onComplete =>
            {
                this.goldMedal.FadeTo(1, time: 0.3f, onComplete: onComplete);
            }).Run();
        }
    }
}
