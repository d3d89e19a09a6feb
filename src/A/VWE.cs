/*
 * Builds and animates a profile screen on a sliding panel. FK creates the materials, the root, the
 * player card, the panel and its child widgets. DK plays the entrance chain, BJ plays the exit,
 * and EK releases what FK made. DK runs ShowCard, SlidePanelIn, ShowPlayerCard and ShowBatFan in
 * turn, and each step hands the next one its continuation. While the panel slides, OnPanelSlide
 * drives the panels' _MaxX shader value and reveals widgets that were created hidden. OpenKeyboard
 * enters keyboard mode and RL leaves it, while the slider and popup handlers update the profile
 * view through the player card.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using Lanrimex.Core.Extensions;
using UnityEngine;
using Material = UnityEngine.Material;

namespace A
{
	public sealed class VWE : APE<SWE>, MZ, TWE, LW, DW, IDisposable
	{
		private readonly OZ factory;
		private readonly FZE locale;
		private readonly WWE profile;
		private EAF batFan;
		private RND batFanTitle;
		private JAF batSkinHolder;
		private FW batSkinSelector;
		private KI batSkinSelectorButton;
		private EMD.DMD cardBackdrop;
		private SM flagMaterial;
		private KI flagOverlay;
		private QD root;
		private QB keyboard;
		private KI keyboardButton;
		private EMD.DMD keyboardBackdrop;
		private Material panelTexturedMaterial;
		private EZB panel;
		private Material panelMaterial;
		private KZ playerCard;
		private SM frameMaterial;
		private WEB slider;
		private VD sliderLabel;

		/// <summary>
		/// The view's YC is set to this instance before view.BF goes to JP. A non-null card passed
		/// in is reused, because AddPlayerCard then creates nothing.
		/// </summary>
		public VWE(OZ widgets, WWE profileData, SWE view, FZE texts, KZ card) : base(view)
		{
			factory = widgets;
			profile = profileData;
			locale = texts;
			playerCard = card;
			view.YC = this;
			JP(view.BF);
		}
		/// <summary>
		/// Tweens the panel to the scaled WNF.NB + 100 position over 0.4 s and calls action when
		/// the tween ends. cardBackdrop stays null when ShowCard skipped it, which is why it is
		/// reached through a null check.
		/// </summary>
		public void BJ(Action action = null)
		{
			ZI();
			HP();

			JI.QB(panel, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -WNF.NB + (float) WG.BB(WG.BB(100f)), (string) null, iTween.LoopType.none, action, (Action) null);

			ES.MB.FD().WB(0f);

			cardBackdrop?.CB(0f, 0.4f);
		}
		/// <summary>
		/// Reverses OpenKeyboard step for step. It restores the BF state, swaps which of the two
		/// buttons gets HB or GB, calls CO on the card instead of AO, closes the keyboard and fades
		/// its backdrop.
		/// </summary>
		public void RL()
		{
			KP(QC.BF);

			JI.HB(batSkinSelectorButton, null);

			playerCard.CO();

			keyboard.PB();

			JI.GB(keyboardButton, null);

			keyboardBackdrop?.CB(0f, 0.4f);
		}
		public void TL(string text) => playerCard.FO(text);
		/// <summary>
		/// Each step receives the rest of the chain as its callback, so a step that never calls it
		/// ends the entrance there.
		/// </summary>
		protected override void DK(Action action)
		{
			MC
				.EB(ShowCard)
				.GB(SlidePanelIn)
				.GB(ShowPlayerCard)
				.GB(ShowBatFan)
				.GB(action)
				.FB(null);
		}
		/// <summary>
		/// Releases what FK created here, including the two SM materials built from TM.
		/// </summary>
		protected override void EK()
		{
			UJ.AB(root);
			UJ.AB(cardBackdrop);
			UJ.AB(keyboardBackdrop);
			UJ.AB(keyboard);
			UJ.AB(playerCard);

			PM.AB<SM>(flagMaterial);
			PM.AB<SM>(frameMaterial);
		}
		/// <summary>
		/// The order matters. Both materials must exist before AddPanel, because its close button
		/// uses frameMaterial. The panel must exist before every widget parented to it. The card
		/// must exist before AddCardButtons wires it, and root must exist before AddKeyboard places
		/// its button.
		/// </summary>
		protected override void FK()
		{
			flagMaterial = new TM(XQ.BP.AB, (string) null).RB();
			frameMaterial = new TM(XQ.BP.AB, APE<SWE>.PC.HB.KB, (string) null).RB();
			root = new KI("Profile", null, null, (QD) null, (WJ) null, TI + 1f);

			AddPlayerCard();
			AddPanel();
			AddSlider();
			AddFlag();
			AddBatSkinHolder();
			AddBatFan();
			AddBatSkinSelectorButton();
			AddCardButtons();
			AddKeyboard();
		}
		void AddCloseButton()
		{
			JI.JB(FDF.JB(panel, VNE.BB, frameMaterial.VB, UG.CB(new UG(591f, -22f)), null, "CloseButton", 2f, null, 0f), QC.BF);
		}
		void ShowPlayerCard(Action action)
		{
			slider.PB();
			playerCard.UL = panel;
			playerCard.EO();
			action();
		}
		void ShowBatFan(Action action)
		{
			// PopBatFan and SlideBatFan are given to MC.BB together, and action runs only after
			// that pair completes.
			MC.BB(PopBatFan, SlideBatFan).GB(action).FB(null);
		}
		void SlidePanelIn(Action action)
		{
			ZJ.ZB(panel, (float) NG.BB(NG.BB(-295f)), (float) NG.BB(NG.BB(291f)), OnPanelSlide, action, null, 0.4f, (string) null, iTween.EaseType.linear, (Action) null);
			ES.MB.GD().WB(0f);
		}
		/// <summary>
		/// When profile.KB is false, the backdrop and card animation are skipped and the chain
		/// continues at once. Otherwise three 0.25 s tweens start together. Only the move's
		/// completion sets BM back to 7 and continues.
		/// </summary>
		void ShowCard(Action action)
		{
			if (!profile.KB)
			{
				action();
				return;
			}

			cardBackdrop = EMD.BB(0f, 0.4f, 0.8f, TI, (Action) null, (Action) null);

			ZJ.UB(playerCard, null, new Vector3(0.9f, 0.9f, 1f), 0.25f, iTween.EaseType.easeOutQuad, (Action) null);
			ZJ.SB(playerCard, null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, 0.25f, (string) null, null, null, -5f, (Action) null);
			JI.QB(playerCard, null, iTween.EaseType.easeOutQuad, null, null, 0.25f, NG.BB(NG.BB(200f)), OG.BB(OG.BB(310f)), (string) null, iTween.LoopType.none, () =>
			{
				playerCard.TN.GB();
				playerCard.BM = 7f;
				action();
			}, (Action) null);

			ES.MB.GD().WB(0f);
		}
		void AddBatFan()
		{
			batFan = new EAF(profile.GB, "BatFan", null, UG.CB(new UG(141f, -30f)), panel, null, 0f);

			batFanTitle = FDF.IB(panel, locale.AB.LB, 5f, UG.CB(new UG(267f, 223f)), XQ.AO.WN.JD, null, "FancyTitle");

			// The fan and its title start hidden and are shown by OnPanelSlide once the panel has
			// moved far enough.
			batFan.OL = batFanTitle.OL = false;
		}
		void AddBatSkinHolder()
		{
			batSkinHolder = new JAF(KAF.FB(null), "BatSkinHolder", UG.CB(new UG(375f, -2f)), panel, 0f);
			batSkinHolder.KAB(profile.PB);
		}
		void AddBatSkinSelectorButton()
		{
			batSkinSelectorButton = FDF.FB(panel, OpenBatSkinSelector, UG.CB(new UG(355f, 160f)), EI.CB(new EI(470f, 236f)), null, 2f, "BatSkinSelector Button");
			batSkinSelectorButton.KM(0f);
		}
		void AddFlag()
		{
			flagOverlay = new KI("Flag Overlay", null, null, panel, (WJ) null, 0f);

			FDF.JB(flagOverlay, VNE.CB, frameMaterial.VB, UG.CB(new UG(307f, 305f)), null, "Flag Border", 3f, null, 1f);
			FDF.JB(flagOverlay, flagMaterial.VB, UG.CB(new UG(311f, 305f)), null, new Vector3(0f, 0f, 3f), 2f, "Flag", default(YM));

			flagOverlay.OL = false;
		}
		void AddSlider()
		{
			slider = new WEB("Slider", panel, UG.CB(new UG(147f, 417f)), frameMaterial, 3f, (float) VG.BB(VG.BB(455f)), 0f, 59f, VNE.DB, VNE.FB, VNE.EB, VNE.AB, true, true);

			sliderLabel = VD.LR(
				"Slider Label",
				profile.RB(profile.HB),
				XQ.AO.NB(0.5f, Color.black),
				Color.white,
				panel,
				UG.CB(new UG(372f, 380f)),
				3f,
				(WJ) null,
				TextAnchor.MiddleCenter,
				TextAlignment.Center,
				13f,
				1f,
				null,
				default(CCText.BoundingMode));

			slider.OB();
			sliderLabel.OL = false;
			// The handler is attached before the stored value HB is assigned. Any change
			// notification from that assignment therefore already updates the label, card and
			// flag.
			slider.MB += OnSliderChanged;
			slider.NB = profile.HB;
		}
		void AddKeyboardButton()
		{
			keyboardButton = FDF.FB(root, QC.CF, MG.CB(new MG(480f, 145f)), new YK((float) WNF.OB, WNF.NB / 2f), null, 9f, "Keyboard ClickableButton");
			JI.GB(keyboardButton, null);
		}
		void AddPanel()
		{
			panelMaterial = new Material(APE<SWE>.OC.KB.EB);

			var texturedMaterial = new Material(APE<SWE>.OC.KB.DB);
			texturedMaterial.mainTexture = XQ.WQ.FP.DP.AB;
			panelTexturedMaterial = texturedMaterial;

			panel = FDF.KB(root, (float) WG.BB(WG.BB(260f)), false, 18, 15, MG.CB(new MG(-800f, 78f)), 0f, panelMaterial, panelTexturedMaterial, "Horizontal Red Black Panel");

			panelMaterial.SetFloat("_MaxX", (float) VG.BB(VG.BB(350f)));
			panelTexturedMaterial.SetFloat("_MaxX", (float) VG.BB(VG.BB(350f)));

			AddCloseButton();
		}
		void AddPlayerCard()
		{
			// Card creation is skipped when the constructor received a card. BM 7 here is the same
			// value ShowCard restores after its tweens.
			if (playerCard != null)
				return;

			playerCard = factory.TempWidgets.CreatePlayerCard(profile.JB, "PlayerCard", null, (QD) null, 0f, AZB.BB);
			playerCard.CO();
			playerCard.BM = 7f;
			playerCard.EM = -(float) VG.BB(VG.BB(550f));
			playerCard.FM = (float) OG.BB(OG.BB(330f));
		}
		void OpenBatSkinSelector()
		{
			ZI();

			// Selecting a skin calls OnBatSkinSelected, which disposes this selector.
			batSkinSelector = factory.CreateBatSkinSelector(profile.IB, profile.PB, OnBatSkinSelected);
			((DW) batSkinSelector).TI = 20f;
			((DW) batSkinSelector).WI(AJ);
		}
		void OpenKeyboard()
		{
			JI.GB(batSkinSelectorButton, null);
			playerCard.AO();
			keyboardBackdrop = EMD.BB(0f, 0.4f, 0.8f, TI + 9f, (Action) null, (Action) null);
			JI.HB(keyboardButton, null);
			keyboard.SB(0f);
			KP(QC.CF);
		}
		void OpenPrestigeExplained()
		{
			ZI();

			var popup = factory.CreatePrestigeExplained(profile.IB.QB, AJ);
			((DW) popup).TI = 20f;
			((DW) popup).WI(AJ);
		}
		void OpenReputationExplained()
		{
			ZI();

			var popup = factory.CreateReputationExplained(profile.IB.RB, AJ);
			((DW) popup).TI = 20f;
			((DW) popup).WI(AJ);
		}
		/// <summary>
		/// PlayBatFanCue is passed as the tween's second callback, alongside action.
		/// </summary>
		void TweenBatFan(float time, float position, Action action, float delay = 0f)
		{
			JI.QB(batFan, delay, iTween.EaseType.linear, null, null, time, null, position, (string) null, iTween.LoopType.none, action, PlayBatFanCue);
		}
		/// <summary>
		/// Once the selector is disposed, the skin PB now held by the profile is pushed to both the
		/// card and the holder before AJ runs.
		/// </summary>
		void OnBatSkinSelected()
		{
			((IDisposable) batSkinSelector).Dispose();
			playerCard.YN(profile.PB);
			batSkinHolder.KAB(profile.PB);
			AJ();
		}
		/// <summary>
		/// GK.NB turns the slider value into a level. That one level chooses both the flag through
		/// QB and the label text through RB. The flag then goes to QC, to the card and to the flag
		/// material's texture.
		/// </summary>
		void OnSliderChanged(float value)
		{
			var level = (int) GK.NB(value, 0);
			var flag = profile.QB(level);

			QC.AF(flag);
			playerCard.ZN(flag);

			sliderLabel.PR = profile.RB(level);
			flagMaterial.DC(XQ.WQ.FP.VC(flag));
		}
		void AddKeyboard()
		{
			keyboard = OD.DB<QB>();
			keyboard.OB += QC.EF;
			keyboard.NB += QC.DF;
			keyboard.RB(profile.LB, profile.MB, profile.OB, profile.NB, false);
			AddKeyboardButton();
		}
		void AddCardButtons()
		{
			playerCard.NN(OpenKeyboard, RB);
			playerCard.PN(OpenPrestigeExplained, RB);
			playerCard.RN(OpenReputationExplained, RB);
		}
		/// <summary>
		/// Runs on each slide tween update with the tween's value. While ZL is not above the scaled
		/// 25, only ZL changes. Above it, profile.SB(value) is mapped by Denorm between the scaled
		/// 350 and -100 into _MaxX for both panel materials, and the hidden widgets are switched on
		/// again on every update.
		/// </summary>
		void OnPanelSlide(QD target, float value)
		{
			panel.ZL = value;

			if (!(panel.ZL > (float) VG.BB(VG.BB(25f))))
				return;

			var maxX = profile.SB(value).Denorm((float) VG.BB(VG.BB(350f)), -(float) VG.BB(VG.BB(100f)));

			panelTexturedMaterial.SetFloat("_MaxX", maxX);
			panelMaterial.SetFloat("_MaxX", maxX);

			flagOverlay.OL = true;
			sliderLabel.OL = true;
			batFan.OL = true;
			batFanTitle.OL = true;
			batSkinSelectorButton.OL = true;
		}
		void PopBatFan(Action action)
		{
			batFan.XO(action, 0.08f);
		}
		void SlideBatFan(Action action)
		{
			TweenBatFan(0.1f, (float) OG.BB(OG.BB(83f)), action, 0f);
		}
		static void PlayBatFanCue()
		{
			ES.MB.VC().WB(0f);
		}
	}
}
