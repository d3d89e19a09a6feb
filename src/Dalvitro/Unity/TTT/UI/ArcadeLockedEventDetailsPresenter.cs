/*
 * Presents the locked arcade event details screen. Showing it records an analytics screen view and
 * turns off the world-layer input detector. Continuing disables input, turns that detector back on
 * and hands the parent callback to the view's exit animation.
 */
using System;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.TTT.Analytics;
using Dalvitro.Unity.TTT.Extensions;

namespace Dalvitro.Unity.TTT.UI
{
	public class ArcadeLockedEventDetailsPresenter : Presenter<IArcadeLockedEventDetailsPresentable>
	{
		#region Fields

		/// <summary>
		/// Callback passed to View.AnimateOut when the player continues. It is stored as given.
		/// </summary>
		private readonly Action returnToParent;

		#endregion

		#region Constructors and Destructors

		#region Constructors

		public ArcadeLockedEventDetailsPresenter(Action returnToParent) : base(true)
		{
			this.returnToParent = returnToParent;
		}

		#endregion

		#endregion

		#region Public Members

		public void OnRequestedContinue()
		{
			ReturnToParent(returnToParent);
		}

		#endregion

		#region Methods

		public void OnRequestedDisplay()
		{
			Track.Screen("Arcade Event Details (Locked)");

			InputDispatcher.Instance.DisableWorldLayerDetector();
		}

		#region Utility

		private void ReturnToParent(Action action)
		{
			// Input is turned off before the exit animation starts. The detector re-enable pairs
			// with the disable in OnRequestedDisplay.
			Input.Disable();
			InputDispatcher.Instance.EnableWorldLayerDetector();
			View.AnimateOut(action);
		}

		#endregion

		#endregion
	}
}
