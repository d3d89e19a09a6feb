/*
 * Builds and animates the rate-us modal and carries out the actions its controller asks for.
 * BuildLayout places the panel one screen away with a close button, art, title, body, two text
 * buttons and five stars, plus a later button only in scheduled mode. AnimateIn locks input, dims
 * the screen and slides the panel to the offset for the current mode. Every dismissal locks input,
 * clears back handling and slides the whole root away, then hands the mode string to the
 * controller's callback.
 */
using Dalvitro.Unity.TTT.Multiplayer;
using System;
using System.Collections;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RateUsContext : ScreenView<RateUsController>, IModalView, IRateUsView, IInputLockable, IScreenView, IDisposable
	{
		private readonly RateUsTexts _texts;

		private readonly DetailsPanelData _details;

		private UiContainer _root;

		private AssetHandle _assets;

		private ScreenDimmer.Handle _dimmer;

		private LinkButton _laterButton;

		private NinePatchPanel _panel;

		public RateUsContext(DetailsPanelData i, RateUsController n, RateUsTexts o) : base(n)
		{
			this._details = i;
			this._texts = o;
			// The controller reaches Dismiss, ComposeEmail and MarkRated through View, so the link
			// is made here before setup.
			n.View = this;
			this.SetupWithBack(new Action(n.Close));
		}

		public void DismissSecondary(Action<string> i)
		{
			SoundBank.Shared.Secondary().Play(0f);
			this.Dismiss(i);
		}

		public void DismissPrimary(Action<string> i)
		{
			SoundBank.Shared.Primary().Play(0f);
			this.Dismiss(i);
		}

		public void Dismiss(Action<string> i)
		{
			// Input stays locked and back is cleared, so no further tap or back press can start a
			// second dismissal during the slide-out; AnimateOut unlocks input after the callback.
			this.LockInput();
			this.ClearBack();
			// The callback receives the mode, either "Scheduled" or "Direct", which the close,
			// email and rate handlers pass to analytics.
			this.AnimateOut(new Action(() => i(this._details.Mode)));
		}

		public void ComposeEmail(DeviceInfo i)
		{
			IEmailService mail = ServiceRegistry.Resolve<IEmailService>();
			string address = AppConstants.SupportEmail;
			string subject = this._texts.EmailSubject.Text;
			// The body template gets four arguments in order: app version, device model, OS
			// version and a fixed platform name.
			mail.Compose(address, subject, Format.Apply(this._texts.EmailBody.Text, new object[]
			{
				AppConstants.AppVersion,
				i.Model,
				i.OsVersion,
				"Android"
			}));
		}

		public void MarkRated()
		{
			ServiceRegistry.Resolve<IRateUsService>().MarkRateUsCompleted();
		}

		protected override void AnimateIn(Action i)
		{
			// Input stays locked for the whole entrance and is released only when the routine
			// signals completion, just before the caller's callback.
			this.LockInput();
			this.Controller.TrackOpened(this._details.Mode);
			CoroutineRunner.Start(this.AnimateInRoutine(new Action(() =>
			{
				this.UnlockInput();
				i();
			})));
		}

		protected override void ReleaseResources()
		{
			Releasables.Release<AssetHandle>(this._assets);
			Utility.Dispose((IDisposable)this._root);
			Utility.Dispose((IDisposable)this._laterButton);
			Utility.Dispose((IDisposable)this._panel);
		}

		protected override void BuildLayout()
		{
			this._root = new UiContainer("RateUs", null, new Coord(0f, 0f), null, null, 0f)
			{
				Layer = 21f
			};
			this._assets = new AssetRequest(GameAssets.Locations.Popups, GameAssets.Textures.RateUs.Atlas, null).Load();
			this._panel = this.BuildPanel();
			CloseButtons.Attach(this._panel, this._panel.CloseAnchor, new Action(this.Controller.Close), SortMode.Default, null, null, 2f, DesignCoord.ToCoord(new DesignCoord(812f, -25f)), "CloseButton");
			this.BuildGraphic();
			this.BuildTitle();
			this.BuildBody();
			this.BuildButtons();
			this.BuildStars();
			if (this._details.IsScheduled)
			{
				this._laterButton = this.BuildLaterButton();
			}
			// Starts the panel one screen height away from its rest position, so AnimateInRoutine
			// can slide it in.
			this._panel.OffsetY = (float)(-ScreenMetrics.Height);
		}

		private IEnumerator AnimateInRoutine(Action i)
		{
			DesignLength offset = this._details.PanelOffset;
			// The dimmer handle is kept so AnimateOut can fade it back to zero.
			this._dimmer = ScreenDimmer.Show(0f, 0.4f, 0.85f, null, 20f, null, null);
			UiActions.Slide((UiObject)this._panel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, DesignLength.Value(offset), null, iTween.LoopType.none, null, null);
			SoundBank.Shared.Open().Play(0f);
			yield return new WaitForSeconds(0.3f);
			// Without a later button, the routine finishes after 0.3 plus 0.1 seconds; with one,
			// completion is handed to the button's FadeTo call instead.
			if (UiNode.IsSame((UiNode)this._laterButton, null))
			{
				yield return new WaitForSeconds(0.1f);
				i();
			}
			else
			{
				this._laterButton.FadeTo(0f, 0.4f, true, i);
			}
		}

		private void AnimateOut(Action i)
		{
			this._dimmer.FadeTo(0f, 0.4f);
			SoundBank.Shared.Close().Play(0f);
			// The root moves rather than only the panel, so the later button leaves along with it;
			// the callback runs before input unlocks.
			UiActions.Slide((UiObject)this._root, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, (float)ScreenMetrics.Height, null, iTween.LoopType.none, new Action(() =>
			{
				i();
				this.UnlockInput();
			}), null);
		}

		private void BuildButtons()
		{
			float depth = 5f + TextLabel.DepthOffset(0.1f);
			UiContainer container = new UiContainer("container", null, null, this._panel, null, depth);
			UiObject rateButton = UiActions.OnTap((UiObject)TextLabel.Create("RateButton", this._texts.RateButton.Text, Fonts.Button, null, ScaleX.Value(ScaleX.Of(48f)), container, DesignCoord.ToCoord(new DesignCoord(0f, 0f)), null, 5f + TextLabel.DepthOffset(0.1f), null, null, null, null, null, TextAlignment.Right, TextPivot.Right, TextOverflow.Shrink, null, null, null, ScaleX.Value(ScaleX.Of(3.072f)), null, null, null, null, null, null, false), new Action(this.Controller.Rate));
			UiObject emailButton = UiActions.OnTap((UiObject)TextLabel.Create("EmailButton", this._texts.EmailButton.Text, Fonts.Button, null, ScaleX.Value(ScaleX.Of(48f)), container, DesignCoord.ToCoord(new DesignCoord(60f, 0f)), null, 5f + TextLabel.DepthOffset(0.1f), null, null, null, null, null, TextAlignment.Left, TextPivot.Left, TextOverflow.Shrink, null, null, null, ScaleX.Value(ScaleX.Of(3.072f)), null, null, null, null, null, null, false), new Action(this.Controller.Email));
			// The rate label is right-pivoted at the container origin, so its left edge lands at
			// scaled 215 plus 280 minus half of both widths. With widths 100 and 140, that is 495
			// minus 120, giving 375 before rounding.
			float width = rateButton.Bounds.Width + emailButton.Bounds.Width;
			container.Position = Coord.Round(new Coord(ScaleX.Value(ScaleX.Of(215f)) + rateButton.Bounds.Width + (ScaleX.Value(ScaleX.Of(280f)) - width / 2f), ScaleY.Value(ScaleY.Of(350f))));
		}

		private LinkButton BuildLaterButton()
		{
			LinkButton result = LinkButton.Create(new Action(this.Controller.Later), this._texts.LaterButton.Text, ScaleX.Value(ScaleX.Of(230f)), null, null, ScaleY.Value(ScaleY.Of(64f)), this._root, 10f);
			return result;
		}

		private NinePatchPanel BuildPanel()
		{
			return NinePatchPanel.Create(ScreenCoord.ToCoord(new ScreenCoord(50f, 76f)), 24, 12, this._root, "Panel", 1f);
		}

		private void BuildGraphic()
		{
			Sprites.Create(this._assets.Atlas, SpritePivots.Center, null, "Graphic", DesignCoord.ToCoord(new DesignCoord(8f, 12f)), null, 5f, this._panel, 1f, SortMode.Default, 1f);
		}

		private void BuildStars()
		{
			// The five stars are placed 25 design units apart starting at x 470, so the last one
			// sits at 570.
			for (int i = 0; i < 5; i++)
			{
				string name = Format.Apply("Star {0}", new object[]
				{
					i
				});
				Sprites.Create(this._assets.Atlas, SpritePivots.Left, null, name, DesignCoord.ToCoord(new DesignCoord((float)(470 + i * 25), 84f)), null, 5f, this._panel, 1f, SortMode.Default, 1f);
			}
		}

		private void BuildBody()
		{
			string text = Format.Apply(this._texts.Body.Text, new object[]
			{
				ServiceRegistry.Resolve<IRateUsService>().UserReward
			});
			TextLabel.Create("Body", text, null, GameAssets.FontMaterials.Body, ScaleX.Value(ScaleX.Of(24f)), this._panel, DesignCoord.ToCoord(new DesignCoord(530f, 140f)), null, 5f + TextLabel.DepthOffset(0.1f), null, null, null, ScaleX.Value(ScaleX.Of(610f)), null, TextAlignment.Center, TextPivot.Center, TextOverflow.None, null, null, null, null, null, null, null, null, null, null, false);
		}

		private void BuildTitle()
		{
			string text = this._details.GetTitle();
			TextLabel.Create("Title", text, Fonts.Heading, null, ScaleX.Value(ScaleX.Of(48f)), this._panel, DesignCoord.ToCoord(new DesignCoord(530f, 80f)), null, 5f + TextLabel.DepthOffset(0.1f), null, null, null, ScaleX.Value(ScaleX.Of(630f)), null, TextAlignment.Center, TextPivot.Center, TextOverflow.Shrink, 11.52f, null, null, ScaleX.Value(ScaleX.Of(3.072f)), null, null, null, null, null, null, false);
		}
	}
}
