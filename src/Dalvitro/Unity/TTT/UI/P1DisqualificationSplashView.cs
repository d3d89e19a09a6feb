/*
 * Shows the first player's disqualification splash: a red-card graphic plus a fixed translated
 * line with no name filled in. The constructor retains a material built from the red-card texture
 * and a self-illuminated alpha shader, and OnDispose releases it. OnPrepare builds the card and
 * the label inside an overlay group and leaves the group disabled. OnDisplay enables the group,
 * scales and fades the label in, fades the card in and plays the forfeit sound. AnimateOut fades
 * both elements and moves them along Y.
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
	public class P1DisqualificationSplashView : View<NullPresenter>, IMatchResultsSplash
	{
		#region Fields

		/// <summary>
		/// Retained once in the constructor and released once in OnDispose. The card graphic built
		/// in OnPrepare uses its Material between those two calls.
		/// </summary>
		private readonly IMaterialis materialis;

		private readonly IDisqualificationSplashTranslations translations;

		private Graphic card;

		private IInstance instance;

		private Label text;

		#endregion

		#region Constructors and Destructors

		#region Constructors

		public P1DisqualificationSplashView(IDisqualificationSplashTranslations translations) : base(new NullPresenter())
		{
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
			// The text moves by -100 SY units and carries oc. The card below moves by -300 SY
			// units with no callback, so oc is reported through the text's move alone.
			text.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)(SY)100f, null, iTween.LoopType.none, oc);
			card.FadeTo(0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f);
			card.MoveTo(null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)(SY)300f, null, iTween.LoopType.none);
		}

		#endregion

		#region IView<NullPresenter>

		protected override void OnDisplay(Action oc)
		{
			instance.Enable();

			// Only the text scale-in receives oc. The card fades in but gets no scale animation.
			text.ScaleFrom(null, Vector3.zero, 0.3f, iTween.EaseType.linear, oc);
			text.FadeFrom(0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f);
			card.FadeFrom(0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f);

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
			// The card is placed at (401, 234) with z -10 inside the group and draws with the
			// retained material. It must therefore be created after the constructor's Retain and
			// not used after OnDispose's Release.
			card = instance.AddGraphic(materialis.Material, null, new SPoint(401, 234), null, new Vector3(0f, 0f, -10f), 1f, 1f, "Picture");

			const string name = "Text";
			// The P1 text is used as is, with no Fill. Its z index is 2 plus
			// Label.AddZIndexDebugValue(0.1f), and overflowing text stays Visible rather than
			// being scaled.
			text = Label.Create(name,
			                    translations.P1Disqualification.Text,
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
			// Disabled until OnDisplay, so the prepared card and text stay hidden in the meantime.
			instance.Disable();
		}

		#endregion

		#endregion
	}
}
