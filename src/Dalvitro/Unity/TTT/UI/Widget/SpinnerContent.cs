/*
 * Shows a dialog with an icon, title, body, optional close button and an animated waiting spinner.
 * OnRender creates the spinner, so it must run before OnDisplayed starts it and before OnClosing
 * stops it or OnHiding disposes it. Closing stops the spinner, disables input and then runs the
 * given callback. Back and close requests reach the caller's onClose.
 */
using System;
using Dalvitro.Unity.Chains;
using static Dalvitro.Unity.TTT.Assets;
using Dalvitro.Unity.TTT.Atlases;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using Lanrimex.Core.Extensions;
using Panel = Dalvitro.Unity.TTT.UI.Widgets.Panel;

namespace Dalvitro.Unity.TTT.UI.Widget
{
	public class SpinnerContent : Content
	{
		private readonly Action onClose;
		private readonly bool   showCloseButton;
		private WaitingSpinner  waitingSpinner;

		public SpinnerContent(string title, string body, float? bodyMaxWidth = null, bool showCloseButton = false, Action onClose = null) : base(title, body, bodyMaxWidth, showCloseButton)
		{
			this.showCloseButton = showCloseButton;
			this.onClose         = onClose;
		}

		public override void BackRequested()
		{
			// Without a visible close button, a back request does nothing, so the dialog can't be
			// dismissed this way.
			if (!showCloseButton)
				return;

			OnCloseClicked();
		}

		protected override void OnCloseClicked()
		{
			onClose.InvokeIfNotNull();
		}

		protected override void OnClosing(Action oc = null)
		{
			waitingSpinner.Stop();

			Context.Input.Disable();
			oc.InvokeIfNotNull();
		}

		protected override void OnDisplayed()
		{
			base.OnDisplayed();

			waitingSpinner.Start();
		}

		protected override void OnHiding(Action oc)
		{
			waitingSpinner.Dispose();
			oc();
		}

		protected override void OnRender(Panel panel)
		{
			RenderIcon(DialogAtlas.Connect);
			RenderTitle(title);
			RenderBody(body, bodyMaxWidth);
			RenderCloseButton();

			// The spinner is centred across the panel, anchored at its bottom-centre pivot 90
			// scaled units below the panel height, and drawn at z-order 2.
			waitingSpinner = new WaitingSpinner(
				instance.AddGraphic(
					TTT.Widgets.MessageBox.DialogAtlasMaterial,
					DialogAtlas.Spinner,
					position: new Point(panel.Size.Width / 2, panel.Size.Height - (float)(SY)90f),
					zOrder: 2,
					name: "Spinner",
					pivot: GuiPivotPoints.BottomCentre));
		}
	}
}
