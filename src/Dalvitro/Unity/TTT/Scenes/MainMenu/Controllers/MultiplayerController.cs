/*
 * Drives the multiplayer menu screen. It owns a MultiplayerView and a MemoryCleaner, uses the back
 * button, and receives the view's button callbacks. Construction also starts a background check,
 * at most once an hour, of a remote flag that decides whether a forum link is shown. The screen is
 * shown through Prepare and then Display or a direct-access display. It is left through the back
 * button, which calls the returnToMainMenu delegate, or through AnimateOutThenDispose.
 */
using System;
using System.Collections;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Data;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers
{
	public class MultiplayerController : IMainMenuChildController, IMultiplayerMenuCallbacks, ITrackableScreen
	{
		private readonly IBackButton backButton;
		private readonly MemoryCleaner memoryCleaner;
		private readonly Action<float> returnToMainMenu;
		private readonly MultiplayerView view;
		/// <summary>
		/// Set when the animated exit begins. It makes later calls to AnimateOutThenDispose and
		/// Dispose return early.
		/// </summary>
		private bool disposing;

		public MultiplayerController(MenuOption titleMenuOption, IBackButton backButton,
			Action<float> returnToMainMenu)
		{
			this.backButton = backButton;
			this.returnToMainMenu = returnToMainMenu;

			memoryCleaner = new MemoryCleaner("MultiplayerController");
			view = new MultiplayerView(titleMenuOption, backButton, this);
			
			// Runs in the background; its only effect is updating Settings.History.
			TestForDisplayForumLink().Asynchronously();
		}

		public void AnimateOutThenDispose(ReturnToMainMenuData data, Action onComplete)
		{
			if (disposing)
			{
				return;
			}
			disposing = true;
			// The cleaner is stopped before the out-animation. Resources are released only after
			// the animation completes, and onComplete is called after them.
			memoryCleaner.Stop();
			view.AnimateOut(() =>
				{
					OnDispose();
					onComplete();
				});
		}

		public void Display()
		{
			Track.Screen(this);
			view.AnimateIn(()=> memoryCleaner.FullCleanIn(.5f, 10)).Asynchronously();
		}

		public void Dispose()
		{
			// Skipped once AnimateOutThenDispose has begun, because that path calls OnDispose
			// itself when its animation ends.
			if (disposing)
			{
				return;
			}
			OnDispose();
		}

		public void Prepare(Action onComplete)
		{
			view.Prepare();
			// The view's preparation is treated as synchronous, so onComplete is called straight
			// away.
			onComplete();
		}

		public MainMenuGameState SaveGameState()
		{
			return new MainMenuGameState();
		}

		public void SelectTitle(Action onComplete)
		{
			view.PunchOutTitle(onComplete);
		}

		public void OnBackButtonClicked()
		{
			// Input is disabled and the rate-us display cancelled before control passes back. The
			// back button listener is cleared so a second press does nothing.
			Context.Input.Disable();
			RateUsScheduler.Instance.CancelDisplay();
			backButton.ClearClickListener();

			memoryCleaner.Stop();
			MultiplayerView.ReturnToMainMenu();

			// Passes 0.5 to the return delegate supplied by the constructor's caller.
			returnToMainMenu(.5f);
		}

		public void OnInviteClicked()
		{
		}

		public void OnHelpClicked()
		{
			Context.Input.Enable();
			// Input is enabled before the help page is opened in the external browser.
			Application.OpenURL("https://support.example/hc/en-us/articles/210099585-I-want-to-play-locally-but-my-friend-doesn-t-show-up-in-the-lobby-Why-not-");
		}

		public void DisplayForDirectAccess(Action onComplete)
		{
			Track.Screen(this);
			view.DisplayForDirectAccess(onComplete);
		}

		public void DisplayOnlineLobbyForDirectAccess(Action onComplete)
		{
			Track.Screen(this);
			// Records the plain multiplayer accessor, not the lobby one, as
			// MainMenuEntryPointBase's direct-access target.
			MainMenuEntryPointBase.DirectAccessor = new MultiplayerDirectAccess();
			view.DisplayOnlineLobbyForDirectAccess(onComplete);
		}

		private void OnDispose()
		{
			if (backButton != null)
			{
				// backButton may be null here; the listener is removed only when a button exists.
				backButton.EnsureListenerIsnt(OnBackButtonClicked);
			}
			view.DisposeIfNotNull();
			memoryCleaner.DisposeIfNotNull();
		}

		private IEnumerator TestForDisplayForumLink()
		{
			DateTime previous = Settings.History.LastForumCheck;
			// Skips the request if the last recorded check was under an hour ago. For example, a
			// check at 10:00 UTC means a controller built at 10:40 skips, while one built at 11:05
			// requests again.
			if (DateTime.UtcNow - previous < TimeSpan.FromHours(1))
			{
				yield break;
			}

			var www = new WWW(Config.ForumAvailableUrl);
			yield return www;
			// On a request error the link is hidden. LastForumCheck is not updated, so the next
			// controller retries.
			if (!string.IsNullOrEmpty(www.error))
			{
				Settings.History.DisplayForum = false;
				yield break;
			}
			try
			{
				// Only the exact response text "1" shows the link.
				Settings.History.DisplayForum = www.text == "1";
			}
			catch
			{
				Settings.History.DisplayForum = false;
			}
			finally
			{
				// Runs whether or not reading the text throws, which starts the next one-hour
				// wait.
				Settings.History.LastForumCheck = DateTime.UtcNow;
			}
		}
	}
}
