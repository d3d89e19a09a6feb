/*
 * Routes each rate-us choice through the view. Close uses the plain dismissal, Rate and Email use
 * the primary sound, and Later uses the secondary one. When the view's slide-out ends, the
 * matching handler logs analytics and telemetry, performs its follow-up and completes the screen.
 */
using System;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RateUsController : ScreenController<IRateUsView>
	{
		public RateUsController() : base(true)
		{
		}

		public void Close()
		{
			base.View.Dismiss(new Action<string>(this.OnClosed));
		}

		public void TrackOpened(string i)
		{
			Analytics.TrackScreen(Format.Apply("Rate Us ({0})", new object[]
			{
				i
			}));
		}

		public void Email()
		{
			base.View.DismissPrimary(new Action<string>(this.OnEmail));
		}

		public void Later()
		{
			base.View.DismissSecondary(new Action<string>(this.OnLater));
		}

		public void Rate()
		{
			base.View.DismissPrimary(new Action<string>(this.OnRate));
		}

		private void OnLater(string i)
		{
			Analytics.Events.RateUs.Later();
			Telemetry.Shared.RateUs.Later();
			base.Complete();
		}

		private void OnEmail(string i)
		{
			Analytics.Events.RateUs.Email(i);
			Telemetry.Shared.RateUs.Email();
			// The email is composed only after the panel has left, using the current device
			// details in the body.
			base.View.ComposeEmail(DeviceInfoProvider.Current);
			base.Complete();
		}

		private void OnRate(string i)
		{
			Analytics.Events.RateUs.Rate(i);
			Telemetry.Shared.RateUs.Rate();
			base.View.MarkRated();
			base.Complete();
		}

		private void OnClosed(string i)
		{
			Analytics.Events.RateUs.Closed(i);
			Telemetry.Shared.Log(AppConstants.RateUsClosedEvent);
			// Close, Rate, Email and Later each call Complete after the slide-out.
			base.Complete();
		}
	}
}
