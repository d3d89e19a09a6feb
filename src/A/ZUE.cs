/*
 * Builds and animates a matchup between two BZB players. VI creates a panel with a vs label and
 * two cards placed off to either side. UI slides the cards in toward the label with slight tilts
 * while a fade starts, and BJ sends them back out. WI runs VI, then UI, then the caller's action,
 * and Dispose releases the panel, fade and text style.
 */
using Dalvitro.Unity.TTT.Runtime;
using System;

namespace A {
	public sealed class ZUE : DZ, DW, IDisposable {
		private readonly BZB leftPlayer;
		private readonly BZB rightPlayer;
		private KZ leftCard;
		private EMD.DMD fade;
		private QD panel;
		private SM textStyle;
		private KZ rightCard;
		private YL versusLabel;
		private QG center;
		private float zIndex;

		public ZUE(BZB left, BZB right) {
			leftPlayer = left;
			rightPlayer = right;
		}

		/// <summary>
		/// Set this before VI and UI run, because the panel sits at TI plus 1 and the fade is
		/// created at TI.
		/// </summary>
		public float TI {
			private get {return zIndex;}
			set {zIndex = value;}
		}

		private static void SlideCard(KZ card, float x, float angle) {
			ZJ.SB(card, null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, 0.4F, null, null, null, angle, null);
			// card.TN.EB runs when this 0.4F position call completes, not when the rotation call
			// does.
			JI.QB(card, null, iTween.EaseType.easeOutQuad, null, null, 0.4F, x, null, null, iTween.LoopType.none, () => card.TN.EB(), null);
		}

		public void BJ(Action a) {
			fade.CB(0.0F, 0.4F);

			// These targets match the starting x values set in VI, so the cards leave the way they
			// came. The caller's action waits on the vs label call.
			SlideCard(leftCard, -WNF.OB, 0.0F);
			SlideCard(rightCard, WNF.OB * 2, 0.0F);

			JI.QB(versusLabel, null, iTween.EaseType.easeInQuad, null, null, 0.3F, null, -WNF.NB, null, iTween.LoopType.none, a, null);

			ES.MB.FD().WB(0.0F);
		}

		public void UI(Action a) {
			fade = EMD.BB(0.0F, 0.3F, 0.4F, TI, null, null);

			// The left card stops 175 left of center.BB tilted -5 and the right card 240 right of
			// it tilted 5; both offsets go through WG.BB twice.
			SlideCard(leftCard, center.BB - WG.BB(WG.BB(175.0F)), -5.0F);
			SlideCard(rightCard, center.BB + WG.BB(WG.BB(240.0F)), 5.0F);

			ZJ.EB(versusLabel, 1.0F, 0.3F, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.1F, null, a);

			ES.MB.HE().WB(0.1F);
		}

		public void Dispose() {
			UJ.AB(panel);
			UJ.AB(fade);
			PM.AB(textStyle);
		}

		public void VI(Action a) {
			textStyle = new TM(XQ.BP.BB, XQ.WQ.FP.JD, null).RB();
			panel = new KI("Matchup", null, null, null, null, TI + 1.0F);

			center = new QG(WNF.OB / 2.0F - WG.BB(WG.BB(45.0F)), OG.BB(OG.BB(278.0F)));

			versusLabel = FDF.JB(panel, JR.FB, textStyle.VB, center, null, "vs", 1.0F, null, 0.0F);

			// Cards start off to the left at -WNF.OB and off to the right at twice WNF.OB, rotated
			// -90 and 90, offset from center.CB by 34 and 32.
			leftCard = CreateCard(leftPlayer, new QG(-WNF.OB, center.CB + WG.BB(WG.BB(34.0F))), -90.0F, AZB.LEFT);
			rightCard = CreateCard(rightPlayer, new QG(WNF.OB * 2, center.CB + WG.BB(WG.BB(32.0F))), 90.0F, AZB.RIGHT);

			a();
		}

		public void WI(Action a) {
			// VI must run first because UI reads the cards and center that VI creates.
			MC.EB(VI).GB(UI).GB(a).FB(default(Action));
		}

		private KZ CreateCard(BZB player, QG position, float angle, AZB alignment) {
			var name = JK.BB("{0} Card ", player.LB);
			var parent = panel;
			var card = YBF.LR(player, name, position, parent, 0.0F, alignment);

			KK.LB(card, 0.9F, 0.9F, 1.0F);
			KK.SB(card, angle);

			return card;
		}
	}
}
