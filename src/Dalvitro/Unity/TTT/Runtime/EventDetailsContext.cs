/*
 * Controls the event details screen. Close resumes music, exits screen tracking and has the view
 * animate out before the stored close callback runs. TrackLocked logs the locked-variant analytics
 * screen and enters tracking.
 */
using System;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class EventDetailsContext : ScreenController<IEventDetailsView>
	{
		private readonly Action _onClose;

		public EventDetailsContext(Action i) : base(true)
		{
			this._onClose = i;
		}

		public void Close()
		{
			this.CloseWith(this._onClose);
		}

		public void TrackLocked()
		{
			Analytics.TrackScreen("Arcade Event Details (Locked)");
			ScreenTracker.Enter(ScreenIds.EventDetails);
		}

		private void CloseWith(Action i)
		{
			MusicPlayer.Shared.Resume();
			ScreenTracker.Exit(ScreenIds.EventDetails);
			base.View.AnimateOut(i);
		}
	}
}
