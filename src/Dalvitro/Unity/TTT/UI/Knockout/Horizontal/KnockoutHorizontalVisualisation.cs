/*
 * Adapts the horizontal knockout view to IHorizontalKnockout calls, passing the single view model
 * it was built with to every step. PrepareFor methods build a round and report completion after
 * 0.1 s. AnimateTo methods slide the view in, fly to the round, then report. While a round is
 * shown, the native back button is routed to quit, and the shown stage is kept for SaveGameState.
 * Button presses disable input before handing control to the caller's actions.
 */
using System;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.Knockout.Horizontal {
    public class KnockoutHorizontalVisualisation : View<NullPresenter>, IHorizontalKnockout, IRestartMatches {
        public KnockoutHorizontalVisualisation(KnockoutHorizontalViewModel model, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay, IKnockoutHorizontalTranslations translations) : base(new NullPresenter()) {
            this.model       = model;
            this.requestQuit = requestQuit;

            this.requestContinue = requestContinue;
            this.requestPlay     = requestPlay;

            // The view takes continue, play, quit in that order, unlike this constructor's quit,
            // continue, play. The wrappers add input disabling and, for play, pass this object
            // along.
            view = new KnockoutHorizontalView(OnContinueRequested, OnPlayRequested, OnQuitRequested, translations);
            // Lets a bat be picked with the screen cleared and restored around it, storing the
            // choice in Settings.Career.LastBat.
            batSelectorLoader = new BatSelectorLoader(view.ClearScreen, view.RestoreScreen, bat => Settings.Career.LastBat = bat);

            backListener = SL.Get<INativeBackListener>();
        }

        public void AnimateToRound1(Action onComplete) {
            // Every AnimateTo call pushes the quit handler. AnimateOut and Hide pop it, and
            // OnDispose calls EnsureNot for it.
            backListener.Push(OnQuitRequested);
            // Stage numbers: 1 round 1, 2 round 2, 3 quarters, 4 semis, 5 final; null once hidden.
            displaying = 1;

            // Each step starts when the previous one calls its completion action: slide in, fly to
            // the model's current match, then notify the caller.
            Start.With(view.AnimateIn)
                .Then(oc => view.AnimateToRound1(model.CurrentLookAtIndex, oc))
                .Then(onComplete)
                .Run();
        }

        public void AnimateToRound2(Action onComplete) {
            backListener.Push(OnQuitRequested);
            displaying = 2;

            Start.With(view.AnimateIn)
                .Then(oc => view.AnimateToRound2(model.CurrentLookAtIndex, oc))
                .Then(onComplete)
                .Run();
        }

        /// <summary>
        /// This bracket has no group stage, so this member and PrepareForGroupStage do nothing.
        /// </summary>
        public void AnimateToGroupStage(Action oc) {}

        public void AnimateToQuarters(Action onComplete) {
            backListener.Push(OnQuitRequested);
            displaying = 3;

            Start.With(view.AnimateIn)
                .Then(oc => view.AnimateToQuarters(model.CurrentLookAtIndex, oc))
                .Then(onComplete)
                .Run();
        }

        public void AnimateToSemis(Action onComplete) {
            backListener.Push(OnQuitRequested);
            displaying = 4;

            Start.With(view.AnimateIn)
                .Then(oc => view.AnimateToSemis(model.CurrentLookAtIndex, oc))
                .Then(onComplete)
                .Run();
        }

        public void AnimateToFinal(Action onComplete) {
            backListener.Push(OnQuitRequested);
            displaying = 5;

            // The final takes no index, so the view method is chained directly.
            Start.With(view.AnimateIn)
                .Then(view.AnimateToFinal)
                .Then(onComplete)
                .Run();
        }

        /// <summary>
        /// AnimateOut and Hide differ only in exit direction, leftwards versus downwards.
        /// </summary>
        public void AnimateOut(Action onComplete) {
            backListener.Pop(OnQuitRequested);
            displaying = null;

            view.AnimateOutLeftwards(onComplete);
        }

        public void Hide(Action onComplete) {
            backListener.Pop(OnQuitRequested);
            displaying = null;

            view.AnimateOutDownwards(onComplete);
        }

        public void PrepareForRound1(Action onComplete) {
            view.PrepareForRound1(model);

            // Completion is reported 0.1 s after the view is built, not at once.
            Wait.For(0.1f)
                .Then(onComplete);
        }

        public void PrepareForRound2(Action onComplete) {
            view.PrepareForRound2(model);

            Wait.For(0.1f)
                .Then(onComplete);
        }

        public void PrepareForGroupStage(Action oc) {}

        public void PrepareForQuarters(Action onComplete) {
            view.PrepareForQuarters(model);

            Wait.For(0.1f)
                .Then(onComplete);
        }

        public void PrepareForSemis(Action onComplete) {
            view.PrepareForSemis(model);

            Wait.For(0.1f)
                .Then(onComplete);
        }

        public void PrepareForFinal(Action onComplete) {
            view.PrepareForFinal(model);

            Wait.For(0.1f)
                .Then(onComplete);
        }

        /// <summary>
        /// Returns the stage set by the last AnimateTo call, or null after AnimateOut or Hide.
        /// </summary>
        public int? SaveGameState() {
            return displaying;
        }

        private void OnChangeBatRequested() {
            batSelectorLoader.Load(Settings.Career.LastBat);
        }

        private void OnContinueRequested() {
            Context.Input.Disable();

            requestContinue.Invoke();
        }

        private void OnPlayRequested() {
            Context.Input.Disable();

            TickerUnity.Hide();

            // This object is passed so the caller can use it as IRestartMatches; the ticker has
            // already been hidden.
            requestPlay.Invoke(this);
        }

        private void OnQuitRequested() {
            Context.Input.Disable();

            requestQuit.Invoke();
        }

        protected override void OnDisplay(Action oc) {}

        protected override void OnDispose() {
            // Removes the quit handler in case disposal happens while a round is still showing.
            backListener.EnsureNot(OnQuitRequested);

            batSelectorLoader.DisposeIfNotNull();

            view.DisposeIfNotNull();
        }

        protected override void OnPrepare() {}

        private readonly INativeBackListener backListener;

        private readonly BatSelectorLoader batSelectorLoader;

        private readonly Action requestContinue;

        private readonly Action<IRestartMatches> requestPlay;

        private readonly KnockoutHorizontalViewModel model;

        private readonly Action requestQuit;

        private readonly KnockoutHorizontalView view;

        private int? displaying;
    }
}
