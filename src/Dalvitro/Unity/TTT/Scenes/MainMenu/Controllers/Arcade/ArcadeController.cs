/*
 * Runs the arcade screen of the main menu: it builds an ArcadeView from the last unlocked career
 * event id and hands it callbacks for back, unlocked events, locked events and the game service
 * button. The menu calls Prepare, then Display or LoadForDirectAccess, and later
 * AnimateOutThenDispose or Dispose; the disposing flag keeps teardown to a single run. Clicking an
 * event stops the memory cleaner, clears the view and opens a details screen from the screen
 * factory, which later calls OnReturnFromEventDetails to dispose it and restore the list. Input is
 * disabled at the start of each transition and enabled again when it finishes.
 */
using System;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Controllers;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Arcade;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Arcade
{
	public class ArcadeController : IMainMenuChildController, IDisposable, ITrackableScreen
	{
		private readonly IBackButton backButton;
		private readonly MemoryCleaner memoryCleaner;
		private readonly Action<float> returnToMainMenu;

		private readonly ArcadeView view;

		/// <summary>
		/// Set once teardown starts; Dispose checks it, so a Dispose that arrives during the
		/// animate-out leaves cleanup to the animation's callback.
		/// </summary>
		private bool disposing;
		private IArcadeEventDetails eventDetailsController;
		private IArcadeLockedEventDetails lockedEventDetailsScreen;

		public ArcadeController(IInstance parent, MenuOption titleMenuOption, IBackButton backButton, Action<float> returnToMainMenu)
		{
			this.backButton = backButton;
			this.returnToMainMenu = returnToMainMenu;

			memoryCleaner = new MemoryCleaner("ArcadeController");

			view = new ArcadeView(parent, titleMenuOption, backButton, new ArcadeViewModel(Settings.Career.Events.LastUnlockedId),
				OnBackButtonClicked, OnUnlockedEventClicked, OnLockedEventClicked, OnGameCenterClicked);
		}

		public void AnimateOutThenDispose(ReturnToMainMenuData data, Action onComplete)
		{
			if (disposing) return;
			disposing = true;

			// The cleaner is stopped before the view animates out so no scheduled clean runs while
			// it leaves; the cleaner itself is disposed in OnDispose.
			memoryCleaner.Stop();

			view.AnimateOut(data, () =>
			{
				OnDispose();
				onComplete();
			});
		}

		public void Display()
		{
			Analytics.Track.Screen(this);

			view.Display(() =>
			{
				// Once the view has appeared, a full clean is scheduled with these arguments and
				// input is enabled again.
				memoryCleaner.FullCleanIn(0.5f, 10);
				Context.Input.Enable();
			}).Asynchronously();
		}

		public void Dispose()
		{
			if (disposing) return;

			OnDispose();
		}

		public void LoadForDirectAccess()
		{
			Analytics.Track.Screen(this);

			// The rate-us prompt is offered with argument 4, and its callback tracks this screen
			// again.
			RateUsScheduler.Instance.DisplayIfAppropriate(4, () => Analytics.Track.Screen(this));

			view.DisplayForDirectAccess(() =>
			{
				memoryCleaner.FullCleanIn(0.5f, 10);
				Context.Input.Enable();
			}).Asynchronously();
		}

		public void Prepare(Action onComplete)
		{
			// Preparation is synchronous: onComplete runs as soon as the view is prepared.
			view.Prepare();
			onComplete();
		}

		/// <summary>
		/// Records only that the arcade screen was showing.
		/// </summary>
		public MainMenuGameState SaveGameState()
		{
			return new MainMenuGameState
			{
				Arcade = true
			};
		}

		public void SelectTitle(Action onComplete)
		{
			view.PunchOutTitle(onComplete);
		}

		private void OnBackButtonClicked()
		{
			// Input is disabled and the back listener cleared before the view and the menu are
			// told to return, so a second click cannot start another return.
			Context.Input.Disable();
			RateUsScheduler.Instance.CancelDisplay();
			backButton.ClearClickListener();
			memoryCleaner.Stop();

			ArcadeView.ReturnToMainMenu();
			returnToMainMenu(0.6f);
		}

		private void OnDispose()
		{
			// backButton may be null, in which case listener removal is skipped.
			if (backButton != null) backButton.EnsureListenerIsnt(OnBackButtonClicked);
			view.DisposeIfNotNull();
			eventDetailsController.DisposeIfNotNull();
			lockedEventDetailsScreen.DisposeIfNotNull();
			memoryCleaner.DisposeIfNotNull();
		}

		private void OnGameCenterClicked()
		{
			Context.Input.Disable();

			// Enable is passed as the completion callback, so input stays off until the game
			// service display finishes.
			GameService.Instance.DisplayForArcade(Context.Input.Enable);
		}

		private void OnLockedEventClicked(int id, IInstance instance)
		{
			Context.Input.Disable();

			RateUsScheduler.Instance.CancelDisplay();
			memoryCleaner.Stop();

			view.ClearForEventDescription();

			lockedEventDetailsScreen = SL.Resolver.Get<IScreenFactory>().CreateArcadeLockedEventDetails(
				eventId: id,
				backButton: backButton,
				returnToParent: OnReturnFromEventDetails);

			lockedEventDetailsScreen.PrepareAndDisplay();
		}

		private void OnReturnFromEventDetails()
		{
			// Both detail fields go through DisposeIfNotNull so this one path serves locked and
			// unlocked screens; the clean stopped by the click is rescheduled and the event list
			// is restored before input comes back.
			Analytics.Track.Screen(this);
			Context.Input.Disable();

			eventDetailsController.DisposeIfNotNull();
			lockedEventDetailsScreen.DisposeIfNotNull();

			memoryCleaner.FullCleanIn(0.5f, 10);

			view.ReturnFromEventDetails();

			Context.Input.Enable();
		}

		private void OnUnlockedEventClicked(int id, IInstance instance)
		{
			Context.Input.Disable();

			RateUsScheduler.Instance.CancelDisplay();
			memoryCleaner.Stop();

			view.ClearForEventDescription();

			// Unlocked events get a details screen built from the career event model for this id,
			// while locked ones pass only the id.
			eventDetailsController = SL.Get<IScreenFactory>().CreateOldArcadeEventDetails(
				returnToParent: OnReturnFromEventDetails,
				backButton: backButton,
				model: CareerEventProvider.GetById(id));

			eventDetailsController.PrepareAndDisplay();
		}
	}
}
