/*
 * Runs a screen that slides a player card and an info panel in around a computed center point,
 * shows a "vs" label between them, and routes each dialog step through a single BPD instance.
 * RPD's CreateOnlineLobby constructs it, and the constructor stores the collaborators and
 * registers the instance on the AOD it hands to the base. ES builds every element except the
 * injected back button and player card, and it must run before anything that touches dialog,
 * center, infoPanel or vsLabel, because those fields are assigned only there. DS and CQ bring the
 * elements to the same resting layout, the first by tweening and the second instantly, while Leave
 * and LeaveWithOpponent slide them off to opposite sides.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using UnityEngine;
    using Dalvitro.Unity.TTT.UI;
    using Dalvitro.Unity.TTT.Multiplayer;

    //=====================================================================================================================
    public sealed partial class NPD : QME<AOD>, GZ, EZ, YND, CX, RV, System.IDisposable
	{
		//=================================================================================================================
		private readonly WV backButton;
		/// <summary>
		/// Injected card: ES parks it off-screen, and DS or CQ place it left of center.
		/// </summary>
		private readonly DAB playerCard;
        private readonly ZHF translations;
        private readonly OPD players;

		/// <summary>
		/// Null until ES runs, so every dialog method below needs ES called first.
		/// </summary>
		private BPD dialog;

		private OD root;
        private HM textStyle;
        private ZOD infoPanel;
        private DAB opponentCard;
        private LL vsLabel;
        /// <summary>
        /// Computed once in ES from half of JYF.OB and JYF.NB, minus scaled offsets; card, panel
        /// and label positions all derive from it.
        /// </summary>
        private IG center;

        //- Static -
        //=================================================================================================================
        private static void Slide(RD element, float x, float angle, Action onComplete = null)
        {
			// Rotation and move share the 0.4 s duration and ease so they finish together; only
			// the move tween gets onComplete, so the callback fires once.
			NJ.SB(element, null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, 0.4f, null, null, null, angle, null);
			ZH.QB(element, null, iTween.EaseType.easeOutQuad, true, null, 0.4f, x, null, null, iTween.LoopType.none, onComplete, null);
		}

		//- Non-static -
		//=================================================================================================================
		public NPD(OPD a, AOD b, ZHF c, WV d, DAB e) : base(b)
        {
            players = a;
            translations = c;
            backButton = d;
            playerCard = e;
			// Gives the AOD passed to the base constructor a reference back to this screen.
			b.RD = this;
        }

		public void WO(Action a = null)
        {
			backButton.JB();
            // Leave is deferred into GB, so the caller's action ends up on Leave's info-panel
            // slide and fires when that slide completes.
            KC.EB(dialog.DB).GB(() => Leave(a)).FB(null);
		}

		public void OR()
        {
			AQ();
			backButton.QB();
			infoPanel.RAB();
			infoPanel.QAB();
            IHD.KB(translations.RC.IB);
        }

		public void QR(System.Action a)
        {
			// Each dialog method passes the caller's action through dialog.DB instead of invoking
			// it directly.
			dialog.EB(() => dialog.DB(a));
		}

		public void PR(System.Action a)
        {
			dialog.FB(() => dialog.DB(a));
		}

		public void RR(System.Action a)
        {
			ZP();
			dialog.GB(() => dialog.DB(a));
		}

		public void SR(System.Action a)
        {
			dialog.HB(() => dialog.DB(a));
		}

		public void UR(System.Action a)
        {
			ZP();
			dialog.IB(() => dialog.DB(a));
		}

		public void VR(string a, System.Action b, System.Action c)
        {
			ZP();
			// The first action runs AQ and then b without going through DB; only c goes through DB
			// like the other dialog callbacks.
			dialog.JB(a, () => { AQ(); b.Invoke(); }, () => dialog.DB(c));
		}

		public void WR(string a, System.Action b)
        {
			ZP();
			dialog.KB(a, () => dialog.DB(b));
		}

		public void CQ(System.Action a)
        {
			ZP();
			// Builds the elements itself, then sets the final layout directly with no tween, and
			// calls a synchronously at the end.
			ES();
			YJ.SB(playerCard, -5f);
			YJ.SB(infoPanel, 5f);
			// These offsets and angles match the slide targets in DS; change both together or the
			// two entry paths will disagree.
			playerCard.FM = center.BB - (float)NG.BB(NG.BB(152f));
			infoPanel.FM = center.BB + (float)NG.BB(NG.BB(220f));
			NJ.VB(vsLabel, 1f, false);
			playerCard.ZN.JB();
            VE.XD();
			a();
		}

		public void TR()
        {
			infoPanel.TAB(translations.LC.IB);
			backButton.OB(null);
		}

		public void YR(System.Action a)
        {
			dialog.LB(() => dialog.DB(a));
		}

        /// <summary>
        /// ZR, AS and BS share one pattern: ZP, infoPanel.SAB, then a different translated text;
        /// only AS passes a translation to IHD.KB, while the others call IHD.GB.
        /// </summary>
        public void ZR()
        {
            ZP();
            infoPanel.SAB();
			infoPanel.TAB(translations.JC.IB);
			IHD.GB();
        }

        public void AS()
        {
            ZP();
            infoPanel.SAB();
			infoPanel.TAB(translations.KC.IB);
			IHD.KB(translations.GC.IB);
        }

        public void BS()
        {
            ZP();
            infoPanel.SAB();
			infoPanel.TAB(translations.MC.IB);
			IHD.GB();
        }

		public void CS()
        {
			AQ();
		}

		/// <summary>
		/// The completion of the vsLabel tween, not of the card or panel slides, runs VE.SD, AQ and
		/// the caller's action.
		/// </summary>
		protected override void DS(Action a)
        {
			ZP();
			playerCard.ZN.JB();
            Slide(playerCard, center.BB - (float)NG.BB(NG.BB(152f)), -5f);
			Slide(infoPanel, center.BB + (float)NG.BB(NG.BB(220f)), 5f);
			NJ.EB(vsLabel, 1f, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.1f, null, () => { VE.SD(); AQ(); a(); });
			// Back button gets its own callback that runs ZP and VE.UD, independent of the entry
			// completion.
			backButton.PB(() => { ZP(); VE.UD(); });
			Dalvitro.Unity.TTT.Runtime.QR.MB.KB().WB(0.1f);
		}

		protected override void ES()
        {
			IHD.GB();

			textStyle = new IM(JQ.LO.BB, JQ.IQ.OO.TD, null).LB();
			root = new AI("Lobby", null, null, null, null, KO + 1f);
			center = new IG(JYF.OB / 2f - (float)NG.BB(NG.BB(45f)), JYF.NB / 2f - (float)OG.BB(OG.BB(50f)));
			vsLabel = EMF.FB(root, textStyle.OB, WQ.EB, center, null, default(Vector3), 11f, 0f, "vs", default(MM));
			// Starts one full JYF.OB width left of zero and turned -90 degrees, so DS slides and
			// rotates it in to -5.
			playerCard.BM = new Vector3(-JYF.OB, center.CB + (float)OG.BB(OG.BB(45f)), 5f);
			YJ.LB(playerCard, 0.8f, 0.8f, 1f);
			YJ.SB(playerCard, -90f);
			playerCard.ZN.NB();
			infoPanel = HCB();
			// Created last and reused by every dialog method until ShowOpponent passes its Dispose
			// to DB.
			dialog = new BPD(translations);
		}

        private void Leave(System.Action onComplete)
        {
            ZP();
            // Card goes left to -JYF.OB and panel right to twice JYF.OB, both straightening to 0
            // degrees; onComplete rides on the panel slide.
            Slide(playerCard, -JYF.OB, 0f);
            Slide(infoPanel, JYF.OB * 2, 0f, onComplete);
            // The label drops to -JYF.NB in 0.3 s, so it finishes before the 0.4 s slides.
            ZH.QB(vsLabel, null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, -JYF.NB, null, iTween.LoopType.none, null, null);
			Dalvitro.Unity.TTT.Runtime.QR.MB.ED().WB(0f);
        }

        private void LeaveWithOpponent(System.Action onComplete)
        {
            ZP();
            Slide(playerCard, -JYF.OB, 0f);
            Slide(opponentCard, JYF.OB * 2, 0f, onComplete);
            // Unlike Leave, QR.MB.ED().WB(0f) runs when the label tween ends rather than right
            // away.
            ZH.QB(vsLabel, null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, -JYF.NB, null, iTween.LoopType.none, () => Dalvitro.Unity.TTT.Runtime.QR.MB.ED().WB(0f), null);
        }

        private DAB CreateCard(AZB style, IG position, BZB player, float angle)
        {
            // Name is the player's LB formatted into "{0} Card ".
            var card = SKF.VR(player, XJ.BB("{0} Card ", player.LB), position, root, 5f, style);
            YJ.LB(card, 0.8f, 0.8f, 1f);
            YJ.SB(card, angle);
            return card;
        }

        private void ShowOpponent(System.Action onComplete)
        {
            dialog.DB(dialog.Dispose);
            playerCard.ZN.JB();
            // The opponent card slides to the same spot DS gives the info panel;
            // OnOpponentCardShown runs once it arrives.
            Slide(opponentCard, center.BB + (float)NG.BB(NG.BB(220f)), 5f, OnOpponentCardShown);
            Dalvitro.Unity.TTT.Runtime.QR.MB.GE().WB(0.1f);
            // onComplete is tied to the info-panel tween, which has a 0.4 s delay, not to the
            // opponent slide.
            NJ.EB(infoPanel, 0.3f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, onComplete);
		}

        private void OnOpponentCardShown() => opponentCard.ZN.KB();
	}
	//=====================================================================================================================
}
