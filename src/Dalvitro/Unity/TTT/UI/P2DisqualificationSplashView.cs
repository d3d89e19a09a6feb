/*
 * Shows the second player's disqualification splash, with the translated line filled with the
 * player's name. The constructor retains a red-card material and OnDispose releases it. OnPrepare
 * builds a single label inside an overlay group and leaves the group disabled. OnDisplay enables
 * the group, scales and fades the label in, and plays the forfeit sound. AnimateOut fades the
 * label and moves it by -100 SY units, passing the caller's callback to the move.
 */
using System;
using Dalvitro.Unity.Assets;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using static Dalvitro.Unity.UnityAssets;
using Dalvitro.Unity.Widgets;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using UnityEngine;
using static Dalvitro.Unity.TTT.Assets;

namespace Dalvitro.Unity.TTT.UI
{
	public class P2DisqualificationSplashView : View<NullPresenter>, IMatchResultsSplash
	{
		#region Fields

		/// <summary>
		/// Retained in the constructor and released in OnDispose, one call each, for the view's
		/// lifetime.
		/// </summary>
		private readonly IMaterialis materialis;

		private readonly string playerName;

		private readonly IDisqualificationSplashTranslations translations;

		private IInstance instance;

		private Label text;

		#endregion

		#region Constructors and Destructors

		#region Constructors

		public P2DisqualificationSplashView(string playerName, IDisqualificationSplashTranslations translations) : base(new NullPresenter())
		{
			this.playerName = playerName;
			this.translations = translations;

			materialis = new Materialis(UnityAssets.Shaders.AlphaSelfIllumAlphaCombine, Dalvitro.Unity.TTT.Assets.Textures.ServeCards.RedCard, null).Retain();

			DisableBackButtonSupport();
		}

		#endregion

		#endregion

		#region Public Members

		#region IView

		public void AnimateOut(Action oc)
		{
			text.FadeTo(0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f);
			// oc goes only to the move call, not to the fade above.
			text.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)(SY)100f, null, iTween.LoopType.none, oc);
		}

		#endregion

		#region IView<NullPresenter>

		protected override void OnDisplay(Action oc)
		{
			instance.Enable();

			// The caller's callback is attached to the scale-in. The fade runs alongside without
			// one.
			text.ScaleFrom(null, Vector3.zero, 0.3f, iTween.EaseType.linear, oc);
			text.FadeFrom(0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f);

			Effects.MatchForfeit().Play();
		}

		protected override void OnDispose()
		{
			instance.DisposeIfNotNull();

			materialis.Release();
		}

		protected override void OnPrepare()
		{
			instance = new OverlayGroup("DisqualificationSplash", null, new PPoint(0, 0));

			const string name = "Text";
			// Unlike the P1 view, this view fills the P2 text with playerName. The label uses the
			// same position, size and z index as the P1 label.
			text = Label.Create(name,
								translations.P2Disqualification.Text.Fill(playerName),
								Styles.TitleSilver,
								null,
								(float)(SX)77f,
								instance,
								new SPoint(480, 295),
								null,
								2 + Label.AddZIndexDebugValue(0.1f),
								null,
								null,
								null,
								(float)(SX)900f,
								null,
								TextAnchor2.MiddleCenter,
								TextAlignment2.Center,
								TextOverflowX.Visible,
								7.5833335f,
								null,
								null,
								(float)(SX)3.0800002f);
			// The group stays hidden until OnDisplay calls Enable.
			instance.Disable();
		}

		#endregion

		#endregion
	}
}
