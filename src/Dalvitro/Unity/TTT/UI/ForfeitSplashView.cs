/*
 * Shows a forfeit splash whose translated line is filled with the player's name. It uses a
 * NullPresenter, so all behaviour lives in the view. OnPrepare builds one label inside an overlay
 * group and leaves the group disabled. OnDisplay enables the group, scales and fades the label in,
 * and plays the forfeit sound. AnimateOut fades the label and moves it along Y. OnDispose disposes
 * the group.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI
{
	public class ForfeitSplashView : View<NullPresenter>, IMatchResultsSplash
	{
		#region Fields

		private readonly string playerName;

		private readonly IForfeitSplashTranslations translations;

		/// <summary>
		/// Overlay group that owns the label. It is null until OnPrepare runs, so OnDisplay and
		/// AnimateOut depend on OnPrepare having been called first.
		/// </summary>
		private IInstance instance;

		private Label text;

		#endregion

		#region Constructors and Destructors

		#region Constructors

		public ForfeitSplashView(string playerName, IForfeitSplashTranslations translations) : base(new NullPresenter())
		{
			this.playerName = playerName;
			this.translations = translations;

			DisableBackButtonSupport();
		}

		#endregion

		#endregion

		#region Public Members

		#region IView

		public void AnimateOut(Action oc)
		{
			// Only the move call receives oc, so the caller's callback is tied to the move, not
			// the fade.
			text.FadeTo(0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f);
			text.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)(SY)100f, null, iTween.LoopType.none, oc);
		}

		#endregion

		#region IView<NullPresenter>

		protected override void OnDisplay(Action oc)
		{
			instance.Enable();

			// oc goes to the scale-in. The fade and sound effect start alongside it without a
			// callback.
			text.ScaleFrom(null, Vector3.zero, 0.3f, iTween.EaseType.linear, oc);
			text.FadeFrom(0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f);

			Effects.MatchForfeit().Play();
		}

		protected override void OnDispose()
		{
			instance.DisposeIfNotNull();
		}

		protected override void OnPrepare()
		{
			instance = new OverlayGroup("ForfeitSplash", null, new PPoint(0, 0));

			const string name = "Text";
			// Fill inserts playerName into the translated text. Widths and sizes are SX-scaled,
			// and overflowing text is set to ScaledThenHidden.
			text = Label.Create(name,
			                    translations.Text.Text.Fill(playerName),
			                    Styles.TitleSilver,
			                    null,
			                    (float)(SX)88f,
			                    instance,
			                    new SPoint(480, 240),
			                    null,
			                    null,
			                    null,
			                    null,
			                    null,
			                    (float)(SX)920f,
			                    null,
			                    TextAnchor2.MiddleCenter,
			                    TextAlignment2.Center,
			                    TextOverflowX.ScaledThenHidden,
			                    8.666667f,
			                    null,
			                    null,
			                    (float)(SX)3.52f);
			// The group stays disabled after preparation, so nothing is visible until OnDisplay
			// enables it.
			instance.Disable();
		}

		#endregion

		#endregion
	}
}
