/*
 * Adapts the round view to the tournament flow's interfaces. A Prepare call builds the round's
 * scene through the view and signals completion after 0.1 s. An Animate call then chains the
 * view's slide-in, the round's camera move and onComplete. displaying records which round is shown
 * and is what SaveGameState returns. Back presses map to quit while a round is on screen. Button
 * callbacks disable input, then forward to the owner's actions.
 */
namespace Dalvitro.Unity.TTT.UI.Knockout.Vertical
{
	using System;
	using Chains;
	using Extensions;
	using Dalvitro.Unity.Services;
	using Dalvitro.Unity.TTT.Interfaces;
	using Dalvitro.Unity.TTT.Interfaces.Ui;
	using Scenes.MainMenu.Widgets;
	using Scenes.Match.CareerEvents.Tournaments;
	using Scenes.Match.Controllers;
	using Translations.Screens.Widget;
	using Data;
	using Widgets;
	using Unity;
	using Unity.Extensions;

	public class KnockoutVerticalVisualisation : View<NullPresenter>, IVerticalKnockout, IRestartMatches
	{
		readonly INativeBackListener backListener;
		readonly BatSelectorLoader batSelectorLoader;

		readonly Action<Action> hide;
		readonly Action requestContinue;
		readonly Action<IRestartMatches> requestPlay;
		readonly KnockoutVerticalViewModel model;
		readonly Action requestQuit;
		readonly KnockoutVerticalView view;
		/// <summary>
		/// Holds 1 for the group stage, 2 for the quarters, 3 for the semis and 4 for the final. It
		/// is null once the view has left.
		/// </summary>
		int? displaying;

		public KnockoutVerticalVisualisation(KnockoutVerticalViewModel model, Action requestQuit, Action requestContinue, Action<IRestartMatches> requestPlay, IKnockoutVerticalTranslations translations) :
			base(new NullPresenter())
		{
			this.model = model;
			this.requestQuit = requestQuit;
			this.requestContinue = requestContinue;
			this.requestPlay = requestPlay;

			view = new KnockoutVerticalView(OnContinueRequested, OnPlayRequested, OnQuitRequested, translations);

			// The bat selector clears and restores the screen around itself and stores the chosen
			// bat in the career settings.
			batSelectorLoader = new BatSelectorLoader(view.ClearScreen, view.RestoreScreen, i => ((ILastBatProvider)Settings.Career).LastBat = i);
			hide = view.AnimateOutDownwards;
			backListener = SL.Get<INativeBackListener>();
		}

		public void AnimateToGroupStage(Action onComplete)
		{
			// Each Animate method pushes the quit handler and each leaving method pops it.
			// OnDispose calls EnsureNot for the same handler.
			backListener.Push(OnQuitRequested);

			displaying = 1;

			Start.With(view.AnimateIn)
				.Then(oc => view.AnimateToGroupStage(model.CurrentLookAtIndex, oc))
				.Then(onComplete)
				.Run();
		}

		public void AnimateToQuarters(Action onComplete)
		{
			backListener.Push(OnQuitRequested);

			displaying = 2;

			Start.With(view.AnimateIn)
				.Then(oc => view.AnimateToQuarters(model.CurrentLookAtIndex, oc))
				.Then(onComplete)
				.Run();
		}

		public void AnimateToSemis(Action onComplete)
		{
			backListener.Push(OnQuitRequested);

			displaying = 3;

			Start.With(view.AnimateIn)
				.Then(oc=> view.AnimateToSemis(model.CurrentLookAtIndex, oc))
				.Then(onComplete)
				.Run();
		}

		public void AnimateToFinal(Action onComplete)
		{
			backListener.Push(OnQuitRequested);

			displaying = 4;

			// The final takes no look-at index, so the view method fits the chain step directly.
			Start.With(view.AnimateIn)
				.Then(view.AnimateToFinal)
				.Then(onComplete)
				.Run();
		}

		public void AnimateOutLeftwards(Action onComplete)
		{
			backListener.Pop(OnQuitRequested);
			displaying = null;
			view.AnimateOutLeftwards(onComplete);
		}

		protected override void OnDispose()
		{
			backListener.EnsureNot(OnQuitRequested);
			batSelectorLoader.DisposeIfNotNull();
			view.DisposeIfNotNull();
		}

		protected override void OnDisplay(Action oc) => oc();

		protected override void OnPrepare()
		{
		}

		/// <summary>
		/// This matches AnimateOutLeftwards. Hide differs only in using the downward animation.
		/// </summary>
		public void AnimateOut(Action onComplete)
		{
			backListener.Pop(OnQuitRequested);
			displaying = null;
			view.AnimateOutLeftwards(onComplete);
		}

		public void Hide(Action onComplete)
		{
			backListener.Pop(OnQuitRequested);
			displaying = null;
			hide(onComplete);
		}

		public void PrepareForGroupStage(Action onComplete)
		{
			view.PrepareForGroupStage(model);
			// The view setup runs synchronously, and completion follows 0.1 s later.
			Wait.For(0.1f).Then(onComplete);
		}

		public void PrepareForQuarters(Action oc)
		{
			view.PrepareForQuarters(model);
			Wait.For(0.1f).Then(oc);
		}

		public void PrepareForSemis(Action onComplete)
		{
			view.PrepareForSemis(model);
			Wait.For(0.1f).Then(onComplete);
		}

		public void PrepareForFinal(Action onComplete)
		{
			view.PrepareForFinal(model);
			Wait.For(0.1f).Then(onComplete);
		}

		/// <summary>
		/// The saved state is just the current round number, or null when nothing is shown.
		/// </summary>
		public int? SaveGameState() => displaying;

		void OnChangeBatRequested() => batSelectorLoader.Load(((ILastBatProvider)Settings.Career).LastBat);

		void OnContinueRequested()
		{
			// Input is disabled before each request is forwarded, and nothing in this class
			// re-enables it.
			Context.Input.Disable();
			requestContinue();
		}

		void OnPlayRequested()
		{
			Context.Input.Disable();
			TickerUnity.Hide();
			// This object is passed as the IRestartMatches the owner can use to restart matches.
			requestPlay(this);
		}

		void OnQuitRequested()
		{
			Context.Input.Disable();
			requestQuit();
		}
	}
}
