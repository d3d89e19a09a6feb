/*
 * Builds and animates a panel holding a player card, a rank slider, a flag, a skin holder with
 * selector button, and an on-screen keyboard. NS creates these objects once, MS plays the opening
 * sequence, CP plays the closing one, and FR unsubscribes and destroys what NS made. Input goes to
 * the UOF wrapper, reached as YE: keyboard events call YE.VH and YE.UH, and the wrapper answers
 * through NU and OU.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class YOF : KVE<UOF>, YGB, VOF, ZDB, QCB, IDisposable
	{
		private readonly AHB factory;

		private readonly IRF skins;

		private readonly ZOF parameters;

		private GSF batFan;

		private YHC skinLabel;

		private LSF batSkinHolder;

		private WCB popup;

		private AI batSkinButton;

		private BPD.APD backgroundDimmer;

		private HM flagSprite;

		private AI flagOverlay;

		private OD profileRoot;

		private OB keyboard;

		private AI keyboardButton;

		private BPD.APD keyboardDimmer;

		private Material texturedMaterial;

		private CHC panel;

		private Material plainMaterial;

		private WGB playerCard;

		private HM uiSprite;

		private RNB rankSlider;

		private YHC rankLabel;

		/// <summary>
		/// wrapper.RD is set first so the wrapper's calls to CP, NU and OU reach this instance. The
		/// NDB action is YE.DF, which NU later restores through ODB after ShowKeyboard swaps in
		/// YE.TH.
		/// </summary>
		public YOF(AHB player, ZOF parameters, UOF wrapper, IRF skins, WGB card) : base(wrapper)
		{
			this.factory = player;
			this.parameters = parameters;
			this.skins = skins;
			this.playerCard = card;
			wrapper.RD = this;
			this.NDB(new Action(wrapper.DF));
		}

		/// <summary>
		/// Calls FQ and LDB, then tweens the panel away over 0.4 seconds. GQ and finished run only
		/// in the tween's completion callback, not on return. backgroundDimmer exists only if
		/// MoveCardAside ran with parameters.KB true.
		/// </summary>
		public void CP(Action finished = null)
		{
			this.FQ();
			this.LDB();
			ZH.QB(this.panel, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -VHG.PB + (float)OG.BB(OG.BB(100f)), null, iTween.LoopType.none, delegate()
			{
				this.GQ();
				ZF.BB(finished);
			}, null);
			TR.MB.FD().WB(0f);
			if (this.backgroundDimmer != null)
			{
				this.backgroundDimmer.CB(0f, 0.4f);
			}
		}

		/// <summary>
		/// Undoes ShowKeyboard: ODB gets YE.DF back, the ZH calls on both buttons are swapped, the
		/// card and keyboard are reset, and keyboardDimmer fades.
		/// </summary>
		public void NU()
		{
			this.ODB(new Action(this.YE.DF));
			ZH.HB(this.batSkinButton, null);
			this.playerCard.JO();
			this.keyboard.VB();
			ZH.GB(this.keyboardButton, null);
			if (this.keyboardDimmer != null)
			{
				this.keyboardDimmer.CB(0f, 0.4f);
			}
		}

		public void OU(string text)
		{
			this.playerCard.MO(text, null);
		}

		/// <summary>
		/// Each step receives the next as its continuation: the card moves aside, the panel slides
		/// in, the card is reparented to the panel, the bat fan appears, and then finished runs.
		/// </summary>
		protected override void MS(Action finished)
		{
			this.KC.EB(this.MoveCardAside).GB(this.SlidePanelIn).GB(this.AttachPlayerCard).GB(this.ShowBatFan).GB(finished)
			.FB(null);
		}

		protected override void FR()
		{
			// The handlers are removed before IJ.AB disposes the keyboard, so later keyboard
			// events cannot call into the wrapper.
			if (this.keyboard != null)
			{
				this.keyboard.UB -= new Action<string>(this.YE.VH);
				this.keyboard.TB -= new Action<string>(this.YE.UH);
			}
			IJ.AB(this.profileRoot);
			IJ.AB(this.backgroundDimmer);
			IJ.AB(this.keyboardDimmer);
			IJ.AB(this.keyboard);
			IJ.AB(this.playerCard);
			EM.AB<HM>(this.flagSprite);
			EM.AB<HM>(this.uiSprite);
		}

		/// <summary>
		/// The order matters. uiSprite and profileRoot must exist before CreatePanel, whose close
		/// button uses them. The panel must exist before every child parented to it, and the card
		/// before BindPlayerCardButtons.
		/// </summary>
		protected override void NS()
		{
			this.flagSprite = new IM(LQ.LO.AB, null).LB();
			this.uiSprite = new IM(LQ.LO.AB, WE.GB.MB, null).LB();
			this.profileRoot = new AI("Profile", null, null, null, null, this.QO + 1f);
			this.CreatePlayerCard();
			this.CreatePanel();
			this.CreateRankSlider();
			this.CreateFlag();
			this.CreateBatSkinHolder();
			this.CreateBatFan();
			this.CreateBatSkinButton();
			this.BindPlayerCardButtons();
			this.CreateKeyboard();
		}

		private void CreateCloseButton()
		{
			ZH.JB(JVF.FB(this.panel, this.uiSprite.OB, BVE.BB, MG.CB(new MG(591f, -22f)), null, default(Vector3), 2f, 0f, "CloseButton", default(MM)), new Action(this.YE.DF));
		}

		private void AttachPlayerCard(Action finished)
		{
			this.rankSlider.PB();
			((OD)this.playerCard).BM = this.panel;
			this.playerCard.LO();
			finished();
		}

		private void ShowBatFan(Action finished)
		{
			// KC.BB groups two steps: VQ on batFan with 0.08, and a 0.1-second tween of batFan to
			// y 83. finished is chained after them.
			this.KC.BB(new Action<Action>[]
			{
				delegate(Action done)
				{
					this.batFan.VQ(done, 0.08f);
				},
				delegate(Action done)
				{
					this.TweenBatFan(0.1f, (float)GG.BB(GG.BB(83f)), done, 0f);
				}
			}).GB(finished).FB(null);
		}

		private void SlidePanelIn(Action done)
		{
			// Tweens GM from -295 to 291 over 0.4 seconds. While GM is 2 or less, each update
			// returns early, leaving the materials and hidden children untouched.
			NJ.ZB(this.panel, (float)FG.BB(FG.BB(-295f)), (float)FG.BB(FG.BB(291f)), delegate(OD target, float v)
			{
				((QD)this.panel).GM = v;
				if (((QD)this.panel).GM <= (float)FG.BB(FG.BB(2f)))
				{
					return;
				}
				// Both materials get the same _MaxX, replacing the 0.6 set in CreatePanel. The
				// five children hidden at creation are shown from here on.
				float value = CDG.DB(this.parameters.TB(v), 0.2f, 0f);
				this.texturedMaterial.SetFloat("_MaxX", value);
				this.plainMaterial.SetFloat("_MaxX", value);
				((QD)this.flagOverlay).WL = true;
				((QD)this.rankLabel).WL = true;
				((QD)this.batFan).WL = true;
				((QD)this.skinLabel).WL = true;
				((QD)this.batSkinButton).WL = true;
			}, done, null, 0.4f, null, iTween.EaseType.linear, null);
			TR.MB.GD().WB(0f);
		}

		private void MoveCardAside(Action done)
		{
			// When parameters.KB is false, the card stays put, no backgroundDimmer is made, and
			// the sequence continues at once.
			if (!this.parameters.KB)
			{
				done();
				return;
			}
			this.backgroundDimmer = BPD.BB(0f, 0.4f, 0.8f, this.QO, null, null);
			NJ.UB(this.playerCard, null, new Vector3(0.9f, 0.9f, 1f), 0.25f, iTween.EaseType.easeOutQuad, iTween.LoopType.none, null);
			NJ.SB(this.playerCard, null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, 0.25f, null, null, null, -5f, null);
			// Alongside the 0.9 scale tween, this moves the card to 200, 310 over 0.25 seconds. On
			// arrival, AO.JB runs and IM is set to QO + 7 before continuing.
			ZH.QB(this.playerCard, null, iTween.EaseType.easeOutQuad, null, null, 0.25f, FG.BB(FG.BB(200f)), GG.BB(GG.BB(310f)), null, iTween.LoopType.none, delegate()
			{
				this.playerCard.AO.JB();
				((OD)this.playerCard).IM = this.QO + 7f;
				done();
			}, null);
			TR.MB.GD().WB(0f);
		}

		private void CreateBatFan()
		{
			this.batFan = new GSF(this.parameters.GB, "BatFan", null, MG.CB(new MG(141f, -30f)), this.panel, null, 0f);
			this.skinLabel = YHC.XR(this.skins.AB.IB, this.skins.AB.IB, XGC.PB, null, NG.BB(NG.BB(77f)), this.panel, MG.CB(new MG(267f, 223f)), null, 5f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(250f)), null, GHC.WN, XHC.YN, ZHC.XN, 7.5833335f, null, null, NG.BB(NG.BB(3.0800002f)), null, null, null, null, null, null, false);
			((QD)this.batFan).WL = (((QD)this.skinLabel).WL = false);
		}

		private void CreateBatSkinHolder()
		{
			MSF skin = MSF.FB(null);
			this.batSkinHolder = new LSF(skin, "BatSkinHolder", MG.CB(new MG(375f, -2f)), this.panel, 0f);
			// The holder starts with parameters.PB, which the selector callback reapplies after a
			// change.
			this.batSkinHolder.ACB(this.parameters.PB);
		}

		private void CreateBatSkinButton()
		{
			this.batSkinButton = JVF.BB(this.panel, new Action(this.OpenBatSkinSelector), MG.CB(new MG(355f, 160f)), UH.CB(new UH(470f, 236f)), null, 2f, "BatSkinSelector Button");
			((QD)this.batSkinButton).RM(0f);
		}

		private void CreateFlag()
		{
			this.flagOverlay = new AI("Flag Overlay", null, null, this.panel, null, 0f);
			JVF.FB(this.flagOverlay, this.uiSprite.OB, BVE.CB, MG.CB(new MG(307f, 305f)), null, default(Vector3), 3f, 1f, "Flag Border", default(MM));
			JVF.FB(this.flagOverlay, this.flagSprite.OB, null, MG.CB(new MG(311f, 305f)), null, new Vector3(0f, 0f, 3f), 2f, 1f, "Flag", default(MM));
			((QD)this.flagOverlay).WL = false;
		}

		private void CreateRankSlider()
		{
			this.rankSlider = new RNB("Slider", this.panel, MG.CB(new MG(147f, 417f)), this.uiSprite, 3f, (float)NG.BB(NG.BB(455f)), 0f, this.parameters.QB, BVE.DB, BVE.FB, BVE.EB, BVE.AB, true, true);
			this.rankLabel = YHC.XR("Slider Label", this.parameters.SB(this.parameters.HB), null, LQ.JN.DB, NG.BB(NG.BB(32f)), this.panel, MG.CB(new MG(372f, 380f)), null, 3f + YHC.JU(0.1f), null, UnityEngine.Color.white, null, NG.BB(NG.BB(430f)), null, GHC.WN, XHC.YN, ZHC.XN, null, null, null, NG.BB(NG.BB(3.2f)), null, null, null, null, null, null, false);
			this.rankSlider.OB();
			((QD)this.rankLabel).WL = false;
			// p becomes an index num through UJ.PB(p, 0), and parameters.RB maps num to a rank.
			// The rank goes to the wrapper, the card and the flag, while the label text is built
			// from num.
			this.rankSlider.MB += delegate(float p)
			{
				int num = (int)UJ.PB(p, 0);
				ushort rank = this.parameters.RB(num);
				this.YE.SH(rank);
				this.playerCard.GO(rank);
				this.rankLabel.DU = this.parameters.SB(num);
				this.flagSprite.SB(LQ.KQ.OO.DD((int)rank));
			};
			// Assigned after the handler is attached; it is the same HB the label was built from.
			this.rankSlider.NB = (float)this.parameters.HB;
		}

		private void CreateKeyboardButton()
		{
			this.keyboardButton = JVF.BB(this.profileRoot, new Action(this.YE.TH), EG.CB(new EG(480f, 145f)), new MK((float)VHG.SB, VHG.PB / 2f), null, 9f, "Keyboard ClickableButton");
			// ZH.GB runs right after creation, as in NU. ShowKeyboard calls ZH.HB on this button,
			// and a click calls YE.TH.
			ZH.GB(this.keyboardButton, null);
		}

		private void CreatePanel()
		{
			this.plainMaterial = new Material(VE.KB.EB);
			this.texturedMaterial = new Material(VE.KB.DB);
			this.texturedMaterial.mainTexture = LQ.KQ.OO.MO.AB;
			this.panel = JVF.GB(this.profileRoot, 0.55f, false, 18, 15, EG.CB(new EG(-1000f, 78f)), 0f, this.plainMaterial, this.texturedMaterial, "Horizontal Red Black Panel");
			this.plainMaterial.SetFloat("_MaxX", 0.6f);
			this.texturedMaterial.SetFloat("_MaxX", 0.6f);
			this.CreateCloseButton();
		}

		private void CreatePlayerCard()
		{
			// A card handed to the constructor is reused as is, without the JO call or the IM and
			// position set below.
			if (this.playerCard != null)
			{
				return;
			}
			this.playerCard = this.factory.TempWidgets.CreatePlayerCard(this.parameters.JB, "PlayerCard", null, null, 0f, YGC.LB);
			this.playerCard.JO();
			((OD)this.playerCard).IM = this.QO + 7f;
			((OD)this.playerCard).LM = -(float)NG.BB(NG.BB(550f));
			((OD)this.playerCard).MM = (float)GG.BB(GG.BB(330f));
		}

		private void OpenBatSkinSelector()
		{
			// FQ here pairs with GQ in the close callback and through TO. The callback also
			// disposes the popup and pushes parameters.PB to the card and skin holder.
			this.FQ();
			this.popup = this.factory.CreateBatSkinSelector(this.parameters.IB, this.parameters.PB, delegate
			{
				((IDisposable)this.popup).Dispose();
				this.playerCard.FO(this.parameters.PB);
				this.batSkinHolder.ACB(this.parameters.PB);
				this.GQ();
			});
			((QCB)this.popup).QO = 20f;
			((QCB)this.popup).TO(new Action(base.GQ));
		}

		private void ShowKeyboard()
		{
			ZH.GB(this.batSkinButton, null);
			this.playerCard.HO();
			// A new dimmer is made on each call at QO + 9, while the card uses QO + 7.
			this.keyboardDimmer = BPD.BB(0f, 0.4f, 0.8f, this.QO + 9f, null, null);
			ZH.HB(this.keyboardButton, null);
			this.keyboard.YB(0f);
			this.ODB(new Action(this.YE.TH));
		}

		private void ShowPrestigeInfo()
		{
			this.FQ();
			// Same pattern as OpenBatSkinSelector: FQ first, then GQ as both the close action and
			// the TO action, with QO set to 20.
			XGB xGB = this.factory.CreatePrestigeExplained(this.parameters.IB.QB, new Action(base.GQ));
			((QCB)xGB).QO = 20f;
			((QCB)xGB).TO(new Action(base.GQ));
		}

		private void ShowReputationInfo()
		{
			this.FQ();
			ZGB zGB = this.factory.CreateReputationExplained(this.parameters.IB.RB, new Action(base.GQ));
			((QCB)zGB).QO = 20f;
			((QCB)zGB).TO(new Action(base.GQ));
		}

		private void TweenBatFan(float duration, float y, Action done, float delay = 0f)
		{
			ZH.QB(this.batFan, delay, iTween.EaseType.linear, null, null, duration, null, y, null, iTween.LoopType.none, done, delegate
			{
				TR.MB.WC().WB(0f);
			});
		}

		private void CreateKeyboard()
		{
			// UB goes to YE.VH and TB to YE.UH, and FR removes both. The keyboard button is
			// created last because it needs profileRoot.
			this.keyboard = MD.DB<OB>();
			this.keyboard.UB += new Action<string>(this.YE.VH);
			this.keyboard.TB += new Action<string>(this.YE.UH);
			this.keyboard.XB(this.parameters.LB, this.parameters.MB, this.parameters.OB, this.parameters.NB, false);
			this.CreateKeyboardButton();
		}

		private void BindPlayerCardButtons()
		{
			// The card's three buttons open the keyboard, the prestige info and the reputation
			// info, each registered with XE cast to RC.
			this.playerCard.UN(delegate
			{
				this.ShowKeyboard();
			}, (RC)this.XE);
			this.playerCard.WN(delegate
			{
				this.ShowPrestigeInfo();
			}, (RC)this.XE);
			this.playerCard.YN(delegate
			{
				this.ShowReputationInfo();
			}, (RC)this.XE);
		}
	}
}
