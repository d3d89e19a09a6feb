/*
 * Shows a panel with how many points are still missing for the next level, built from the passed
 * texts. VT works out the shortfall and builds the view, which sets itself as the controller's YC.
 * FK builds the atlas, root, panel, texts, close button and footer. DK creates the fade and tweens
 * the panel in, BJ fades and tweens it out, and EK disposes the root, fade and atlas.
 */
using static CCText;
using Dalvitro.Unity.TTT.Runtime;
using System;
using UnityEngine;

namespace A
{
	public sealed class BCF : APE<ZBF>, LZ, ACF, LW, DW, IDisposable
	{
		private readonly PCF texts;

		private EMD.DMD fade;

		private QD root;

		private SM atlas;

		private EZB panel;

		private readonly string missingPoints;

		private BCF(ZBF controller, uint pointsNeeded, PCF noticeTexts) : base(controller)
		{
			// N0 adds group separators and drops decimals, so 12500 becomes "12,500" under an
			// English culture. CreateFooter lays out the footer by this string's length.
			missingPoints = pointsNeeded.ToString("N0");
			texts = noticeTexts;
			controller.YC = this;
			JP(controller.BF);
		}

		public static LZ VT(ZBF controller, uint points, WX levels, PCF noticeTexts)
		{
			GX nextLevel = levels.CB(points);
			// Example: with a next-level CB of 1500 and 1200 points, missing is 300.
			uint missing = nextLevel.CB - points;
			return new BCF(controller, missing, noticeTexts);
		}

		public void BJ(Action onDone)
		{
			HP();
			// fade is assigned only in DK, so BJ relies on DK having run first.
			fade.CB(0.2f, 0.4f);
			ES.MB.FD().WB(0f);
			JI.QB(panel, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, WNF.NB + (float)WG.BB(WG.BB(50f)), null, iTween.LoopType.none, onDone, null);
		}

		protected override void DK(Action onDone)
		{
			fade = EMD.BB(0f, 0.4f, 0.8f, TI);
			JI.QB(panel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, OG.BB(OG.BB(154f)), null, iTween.LoopType.none, onDone, null);
			ES.MB.GD().WB(0f);
		}

		protected override void EK()
		{
			UJ.AB(root);
			UJ.AB(fade);
			PM.AB(atlas);
		}

		protected override void FK()
		{
			atlas = new TM(OC.BB, PC.HB.JB).RB();
			// The root sits at depth TI + 1f, one above the TI passed to the fade in DK.
			root = new KI("PrestigeExplained", null, null, null, null, TI + 1f);
			panel = FDF.BB(root, 18, 9, MG.CB(new MG(159f, -500f)), 0f, "Black Panel");
			FDF.AB(panel, texts.DB.LB, UG.CB(new UG(343f, 30f)), XQ.AO.PB(0.5f, null), 2, TextAnchor.UpperCenter, null, 15f);
			FDF.OB(panel, texts.AB.LB, texts.AB.PB(325, 93), XQ.AO.FB(26), 2, TextAnchor.UpperCenter, null, 15f);
			FDF.GB(panel, panel.MR, delegate
			{
				QC.BF();
			}, null, null, 2f, UG.CB(new UG(593f, -23f)), "CloseButton");
			FDF.JB(panel, UNE.BB, atlas.VB, UG.CB(new UG(-36f, -10f)), default(YM?), "BigPicture Prestige");
			CreateFooter();
		}

		private void CreateFooter()
		{
			string pointsText = missingPoints;
			int length = pointsText.Length;
			// The holder moves left 6 units per character of the points text: "1,250" (length 5)
			// gives x = 305 - 30 = 275.
			KI footer = new KI("FooterHolder", null, UG.CB(new UG((float)(305 - length * 6), 230f)), panel, null, 0f);
			FDF.OB(footer, texts.CB.LB, texts.CB.PB(25, 0), XQ.AO.MB(0.5f, null), 2, TextAnchor.UpperCenter, null, 14f);
			KI prestigeHolder = new KI("PrestigeHolder", null, texts.BB.PB(155, -35), footer, null, 0f);
			FDF.JB(prestigeHolder, UNE.BB, atlas.VB, null, null, "SmallPicture Prestige").HS = 0.5f;
			FDF.OB(prestigeHolder, missingPoints, UG.CB(new UG(229f, 29f)), XQ.AO.NB(0.5f), 3, TextAnchor.UpperCenter, TextAlignment.Left, 9f);
			FDF.JB(panel, UNE.AB, atlas.VB, UG.CB(new UG(288f, 177f)), default(YM?), "Dice", 1f);
		}
	}
}
