/*
 * Runs a binder screen for one leaderboard type. PH and WF open it, ME hides it, and private
 * handlers move it between the listening, event-detail, info-help and closed states. Both opening
 * paths call RunStartupChecks, which runs the milestone checks, rewards, a pending jump, unlock
 * reveals and a pending scene request in that order. Any check that sends the player elsewhere
 * closes this screen and calls onAbort instead of onContinue. The points listener on JPB.QB.TB is
 * added once the screen is interactive and is removed before every transition away. Dispose undoes
 * each subscription the constructor makes.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class LNC : ZBB, IDisposable
	{
		private readonly GLD eventsController;
		private readonly BSC leaderboardsController;
		private readonly SZB leaderboardType;
		private readonly UIB careerLevelController;
		private readonly Action onClosing;
		private readonly POC pagingIndicator;
		private readonly Action onSceneDismissed;
		private readonly Action onLeaveForOtherScene;
		private readonly CSB unlockedNavigationController;
		private readonly DPC snippet;
		/// <summary>
		/// A new instance is built on each tier selection. It is released when the detail closes
		/// and again in Dispose.
		/// </summary>
		private SOC eventDetail;
		/// <summary>
		/// Set from LHB.KHB.BB on each opening path and released in OnClose.
		/// </summary>
		private UHB binderSession;

		/// <summary>
		/// Passes OnClose to eventsController.NB and subscribes OnSelectEventByTier to both the
		/// leaderboard and unlocked-navigation controllers. Dispose removes these same
		/// subscriptions, so the two methods must change together.
		/// </summary>
		public LNC (SZB _leaderboardType, DPC _snippet, POC _pagingIndicator, BSC _leaderboardsController, CSB _unlockedClassicNavigationController, GLD _eventsController, Action _onClosing, Action _onSceneDismissed, Action _onLeaveForOtherScene)
		{
			leaderboardType = _leaderboardType;
			onSceneDismissed = _onSceneDismissed;
			onLeaveForOtherScene = _onLeaveForOtherScene;
			leaderboardsController = _leaderboardsController;
			unlockedNavigationController = _unlockedClassicNavigationController;
			eventsController = _eventsController;
			onClosing = _onClosing;
			snippet = _snippet;
			pagingIndicator = _pagingIndicator;
			eventsController.NB (OnClose);
			careerLevelController = new UIB ("CareerLevelController");
			_leaderboardsController.KB += OnSelectEventByTier;
			_unlockedClassicNavigationController.MB += OnSelectEventByTier;
			_snippet.SB += OnClickInfoHelpButton;
		}

		public void Dispose ()
		{
			if (eventsController != null)
				eventsController.KB (OnClose);
			UJ.AB (careerLevelController);
			UJ.AB (snippet);
			UJ.AB (eventDetail);
			leaderboardsController.KB -= OnSelectEventByTier;
			unlockedNavigationController.MB -= OnSelectEventByTier;
			snippet.SB -= OnClickInfoHelpButton;
			// Removing a handler that is not attached leaves the delegate unchanged, so this call
			// is harmless when the listener is already off.
			UninstallPointsListener ();
		}

		/// <summary>
		/// Everything after the snippet's TB callback runs inside it: the message is updated, the
		/// binder is shown, and RunStartupChecks is chained. onCompleted is invoked only in the
		/// final step, after the points listener is installed.
		/// </summary>
		public void PH (Action onCompleted)
		{
			binderSession = LHB.KHB.BB (leaderboardType);
			ReportScreenName ();
			KAC.IAC.ZC (leaderboardType);
			AK.AB (snippet.TB (() => {
				UpdateMessage ();
				snippet.BC ();
				unlockedNavigationController.OB ();
				MC.CB (0.5f)
					.GB (RunStartupChecks)
					.GB (() => {
						BD.YC.IB ();
						eventsController.OB ();
						InstallPointsListener ();
						careerLevelController.EB (0.5f, 10f);
						SelectFirstEventForNewPlayer ();
						snippet.AC (1.5f);
						onCompleted ();
					})
					.FB ((Action)null);
			}));
		}

		/// <summary>
		/// This second opening path shows the career level and binder straight away, then chains
		/// RunStartupChecks, UpdateMessage, the paging indicator and OnAppear. Unlike PH, it takes
		/// no completion callback.
		/// </summary>
		public void WF ()
		{
			binderSession = LHB.KHB.BB (leaderboardType);
			ReportScreenName ();
			KAC.IAC.ZC (leaderboardType);
			careerLevelController.EB (0.5f, 10f);
			snippet.XB ();
			unlockedNavigationController.QB ();
			MC.CB (1f)
				.GB (RunStartupChecks)
				.GB (UpdateMessage)
				.HB (0.3f)
				.GB (pagingIndicator.KB)
				.GB (OnAppear)
				.FB ((Action)null);
		}

		public void ME (Action onCompleted)
		{
			// The listener is removed first so that a points change during the hide cannot restart
			// RunStartupChecks on a closing screen.
			UninstallPointsListener ();
			MC.EB (snippet.ZB)
				.GB (unlockedNavigationController.RB)
				.HB (0.1f)
				.GB (onCompleted)
				.FB ((Action)null);
		}

		/// <summary>
		/// Sets exactly one flag. SZB.BB maps to national, SZB.CB to international, and any other
		/// value, including the default, to club.
		/// </summary>
		public EVD JE ()
		{
			EVD a = new EVD ();
			switch (leaderboardType) {
			case SZB.BB:
				a.BinderNational = true;
				break;
			case SZB.CB:
				a.BinderInternational = true;
				break;
			default:
				a.BinderClub = true;
				break;
			}
			return a;
		}

		/// <summary>
		/// When JPB.SB.CB is false this completes at once. Otherwise it reads the jump from FB,
		/// stores its BB on JPB.QB through the NHB cast, and passes the same value to VVB.QB before
		/// completing.
		/// </summary>
		private void ApplyPendingJump (Action onCompleted)
		{
			if (!JPB.SB.CB) {
				onCompleted.Invoke ();
				return;
			}

			QNB pending = JPB.SB.FB ();
			((NHB)JPB.QB).SB = pending.BB;
			VVB.QB (pending.BB, () => {
				PIB.GB.FB.GB ();
				NJ.AB (0.5f).BB (onCompleted);
			});
		}

		private void RevealNewlyUnlockedEvents (Action onCompleted)
		{
			int eventId = JPB.QB.YB.JD;
			bool unlocked = leaderboardsController.PB (eventId);
			// The |= operator queries the navigation controller even when the leaderboard
			// controller already returned true, which || would skip.
			unlocked |= unlockedNavigationController.SB (eventId, OnUnlockAnimated);
			if (!unlocked) {
				onCompleted.Invoke ();
				return;
			}
			NJ.AB (1f).BB (() => {
				// LD runs only inside the delayed callback, and only when something unlocked.
				JPB.QB.YB.LD (eventId, leaderboardType);
				onCompleted.Invoke ();
			});
		}

		/// <summary>
		/// Continues when no request is pending or when the request read by GB targets this
		/// leaderboard type. Otherwise it notifies onLeaveForOtherScene, closes the screen and
		/// aborts.
		/// </summary>
		private void CheckPendingSceneRequest (Action onContinue, Action onAbort)
		{
			if (!JPB.SB.DB) {
				onContinue.Invoke ();
				return;
			}
			FOB request = JPB.SB.GB ();
			if (request.BB == leaderboardType) {
				onContinue.Invoke ();
				return;
			}
			onLeaveForOtherScene.Invoke ();
			OnClose ();
			onAbort.Invoke ();
		}

		/// <summary>
		/// ShowRewards, ApplyPendingJump and RevealNewlyUnlockedEvents take a single callback. The
		/// other three steps take a continue/abort pair, and each aborting step calls OnClose
		/// itself before calling onAbort.
		/// </summary>
		private void RunStartupChecks (Action onContinue, Action onAbort)
		{
			BD.YC.HB ();
			MC.EB (CheckFinalMilestone)
				.GB (CheckInterimMilestone)
				.GB (ShowRewards)
				.GB (ApplyPendingJump)
				.GB (RevealNewlyUnlockedEvents)
				.GB (CheckPendingSceneRequest)
				.GB (onContinue)
				.FB (onAbort);
		}

		private void ShowRewards (Action onCompleted)
		{
			// SNC.DB also completes immediately on an empty array, so this early return only skips
			// the call.
			int[] rewards = KAC.HAC.DB ();
			if (rewards.Length == 0) {
				onCompleted.Invoke ();
				return;
			}
			SNC.DB (rewards, onCompleted);
		}

		private void CheckFinalMilestone (Action onContinue, Action onAbort)
		{
			// IC is set before closing, so this milestone leaves the screen only once. Every later
			// run continues at once.
			if (JPB.RB.IC) {
				onContinue.Invoke ();
				return;
			}
			if (!RZB.FC ()) {
				onContinue.Invoke ();
				return;
			}
			onLeaveForOtherScene.Invoke ();
			JPB.RB.IC = true;
			OnClose ();
			onAbort.Invoke ();
		}

		private void CheckInterimMilestone (Action onContinue, Action onAbort)
		{
			// Skipped when either flag is set, so the interim milestone never fires after the
			// final one has.
			if (JPB.RB.JC || JPB.RB.IC) {
				onContinue.Invoke ();
				return;
			}
			if (!RZB.CC ()) {
				onContinue.Invoke ();
				return;
			}
			onLeaveForOtherScene.Invoke ();
			JPB.RB.JC = true;
			OnClose ();
			onAbort.Invoke ();
		}

		private void SelectFirstEventForNewPlayer ()
		{
			// Only an exact value of 1000 selects index 0. UpdateMessage shows its tap-any-event
			// message for the same value.
			if (JPB.QB.AC == 1000) {
				leaderboardsController.RB (0);
			}
		}

		private void InstallPointsListener ()
		{
			JPB.QB.TB += OnPointsChanged;
		}

		/// <summary>
		/// Reached from eventsController and from the aborting checks. It releases binderSession,
		/// stops the career level, drops the listener and calls onClosing, then hands
		/// onSceneDismissed to snippet.UB as the last step.
		/// </summary>
		private void OnClose ()
		{
			BD.YC.HB ();
			UJ.AB (binderSession);
			PIB.GB.HB ();
			careerLevelController.GB ();
			UninstallPointsListener ();
			onClosing.Invoke ();
			eventsController.MB ((Action)null);
			eventsController.JB ();
			unlockedNavigationController.PB ();
			AK.AB (snippet.UB (onSceneDismissed));
		}

		/// <summary>
		/// Hides the controllers and snippet and removes the listener before handing
		/// OnInfoHelpClosed to SU.BB.YB. That callback restores the listener and shows the
		/// controllers again.
		/// </summary>
		private void OnClickInfoHelpButton ()
		{
			BD.YC.HB ();
			PIB.GB.HB ();
			UninstallPointsListener ();
			eventsController.MB ((Action)null);
			leaderboardsController.VB ();
			unlockedNavigationController.PB ();
			snippet.VB ();
			snippet.YB ();
			pagingIndicator.LB ();
			SLD.GB ();
			SU.BB.YB (OnInfoHelpClosed);
		}

		/// <summary>
		/// Removes itself first, so the listener stays off while RunStartupChecks runs. OnRechecked
		/// adds it back.
		/// </summary>
		private void OnPointsChanged (int points)
		{
			UninstallPointsListener ();
			snippet.YB ();
			UpdateMessage ();
			MC.EB (RunStartupChecks)
				.GB (OnRechecked)
				.FB ((Action)null);
		}

		private void OnEventDetailClosed ()
		{
			ReportScreenName ();
			// Released before the screen is rebuilt. OnClose is passed to eventsController.NB
			// again, the same call the constructor makes.
			UJ.AB (eventDetail);
			careerLevelController.EB (0.5f, 10f);
			UMC.LB (MB.NB);
			BD.YC.IB ();
			unlockedNavigationController.OB ();
			snippet.BC ();
			snippet.AC (1.5f);
			SelectFirstEventForNewPlayer ();
			UpdateMessage ();
			eventsController.NB (OnClose);
			InstallPointsListener ();
		}

		private void OnUnlockAnimated ()
		{
			snippet.WB ();
			snippet.VB ();
		}

		/// <summary>
		/// Both controllers' selection events land here. Each call builds a fresh SOC with
		/// OnEventDetailClosed as its close callback, and this screen hides only after the detail's
		/// MB step.
		/// </summary>
		private void OnSelectEventByTier (int eventId)
		{
			BD.YC.HB ();
			PIB.GB.HB ();
			careerLevelController.GB ();
			UninstallPointsListener ();
			PZB eventData = RZB.VB (eventId);
			eventDetail = new SOC (OnEventDetailClosed, eventsController, eventData, pagingIndicator);
			MC.EB (eventDetail.MB)
				.HB (0.1f)
				.GB (OnEventDetailShown)
				.FB ((Action)null);
		}

		private void UninstallPointsListener ()
		{
			JPB.QB.TB -= OnPointsChanged;
		}

		private void ReportScreenName ()
		{
			string typeName = "Unknown";
			// For example, SZB.BB reports "National Binder". A value outside the three cases
			// reports "Unknown", whereas JE treats that value as club.
			if (leaderboardType == default (SZB)) {
				typeName = "Club";
			} else if (leaderboardType == SZB.BB) {
				typeName = "National";
			} else if (leaderboardType == SZB.CB) {
				typeName = "International";
			}
			LHB.EB (JK.BB ("{0} Binder", new object[] { typeName }));
		}

		/// <summary>
		/// The checks run in a fixed order, so 1000 points always wins, even when remaining is zero
		/// or negative. For example, with nextUnlock 5000 and 4200 points, remaining is 800; if
		/// HVB.AB gives at least 0.8, the close-to-unlock text with 800 is shown.
		/// </summary>
		private void UpdateMessage ()
		{
			int baseline = JPB.QB.YB.ID.LC;
			int nextUnlock = RZB.HC;
			int points = JPB.QB.AC;
			float progress = HVB.AB (points, baseline, nextUnlock);
			int remaining = nextUnlock - points;
			string message;
			if (points == 1000) {
				message = "Tap any event to enter. Good luck!";
			} else if (remaining <= 0) {
				message = "You did it! You unlocked every event. Nice work!";
			} else if (progress >= 0.8f) {
				message = JK.BB ("You're so close! Your next event unlocks in {0:n0}R.", new object[] { remaining });
			} else {
				message = JK.BB ("Your next event unlocks in {0:n0}R. Keep going!", new object[] { remaining });
			}
			snippet.DC (message);
		}

		/// <summary>
		/// Final step of WF. It repeats the last step of PH, but also passes ReportScreenName to
		/// PIB.GB.IB with 4f.
		/// </summary>
		private void OnAppear ()
		{
			BD.YC.IB ();
			PIB.GB.IB (4f, ReportScreenName);
			eventsController.OB ();
			InstallPointsListener ();
			SelectFirstEventForNewPlayer ();
			snippet.AC (1.5f);
		}

		private void OnInfoHelpClosed ()
		{
			eventsController.OB ();
			unlockedNavigationController.OB ();
			snippet.BC ();
			// Uses 0f here, where every other call site passes 1.5f.
			snippet.AC (0f);
			SelectFirstEventForNewPlayer ();
			UpdateMessage ();
			pagingIndicator.KB ();
			InstallPointsListener ();
			BD.YC.IB ();
		}

		private void OnRechecked ()
		{
			BD.YC.IB ();
			InstallPointsListener ();
			snippet.AC (1.5f);
		}

		/// <summary>
		/// Runs after the detail's MB step. It hides this screen's controllers and snippet, then
		/// calls eventDetail.LB.
		/// </summary>
		private void OnEventDetailShown ()
		{
			leaderboardsController.VB ();
			unlockedNavigationController.PB ();
			snippet.VB ();
			snippet.YB ();
			eventDetail.LB ();
		}
	}
}
