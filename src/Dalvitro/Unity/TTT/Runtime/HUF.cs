/*
 * Shows a reputation explanation panel. NS builds a titled black panel with body text, a close
 * button wired to the controller's DF, and a footer filled from the reputation data. MS fades in a
 * background to 0.8 and tweens the panel in; CP reverses both and runs its callback once the panel
 * has moved off. FR disposes the root and the background fade created by these steps.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Dalvitro.Unity;
	using Dalvitro.Unity.TTT;
	using System;
	using UnityEngine;

	public sealed class HUF : KVE<IUF>, ZGB, GUF, ZDB, QCB, IDisposable
	{
		private readonly APF reputation;

		private readonly PUF texts;

		private BPD.APD backgroundFade;

		private OD root;

		private CHC panel;

		public HUF(APF i, IUF n, PUF o)
            : base(n)
		{
			this.reputation = i;
			this.texts = o;
			// Links the controller to this view so its DF can reach CP.
			n.RD = this;
			this.NDB(new Action(n.DF));
		}

		public void CP(Action i)
		{
			this.LDB();
			this.backgroundFade.CB(0f, 0.4f);
			TR.MB.FD().WB(0f);
			// The panel slides to VHG.PB plus a scaled 50 with easeInQuad. i runs at the end of
			// this tween, independent of the fade.
			ZH.QB(this.panel, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, VHG.PB + (float)OG.BB(OG.BB(50f)), null, iTween.LoopType.none, i, null);
		}

		protected override void MS(Action i)
		{
			// The background at QO stays under the root that NS places at QO+1.
			this.backgroundFade = BPD.BB(0f, 0.4f, 0.8f, this.QO, null, null);
			ZH.QB(this.panel, null, iTween.EaseType.easeOutQuad, null, null, 0.4f, null, GG.BB(GG.BB(154f)), null, iTween.LoopType.none, i, null);
			TR.MB.GD().WB(0f);
		}

		protected override void FR()
		{
			IJ.AB(this.root);
			IJ.AB(this.backgroundFade);
		}

		protected override void NS()
		{
			this.root = new AI("ReputationExplained", null, null, null, null, this.QO + 1f);
			this.panel = JVF.AB(this.root, 20, 9, EG.CB(new EG(130f, -500f)), 0f, "Black Panel");
			YHC.XR(this.texts.DB.IB, this.texts.DB.IB, null, LQ.JN.DB, NG.BB(NG.BB(38f)), this.panel, MG.CB(new MG(356f, 55f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(680f)), null, (GHC)7, (XHC)1, (ZHC)5, null, null, null, NG.BB(NG.BB(3.8f)), null, null, null, null, null, null, false);
			YHC.XR(this.texts.AB.IB, this.texts.AB.IB, null, LQ.JN.BB, NG.BB(NG.BB(24f)), this.panel, this.texts.AB.NB(358, 125), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(668f)), null, (GHC)1, (XHC)1, (ZHC)0, null, null, null, null, null, null, null, null, null, null, false);
			JVF.CB(this.panel, this.panel.YR, new Action(this.YE.DF), (MM)0, null, null, 2f, MG.CB(new MG(670f, -23f)), "CloseButton");
			CVC cv = CVC.OU(this.panel);
			cv.YL = new Vector3((float)NG.BB(NG.BB(137f)), (float)OG.BB(OG.BB(92f)), 2f);
			cv.PU = 1f;
			this.CreateFooter();
		}

		private void CreateFooter()
		{
			AI footer = new AI("FooterHolder", null, this.reputation.KB, this.panel, null, 0f);
			YHC.XR(this.reputation.LB.IB, this.reputation.LB.IB, null, this.reputation.OB, this.reputation.PB, footer, this.reputation.RB, null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(605f)), null, this.reputation.SB, this.reputation.TB, (ZHC)5, null, null, null, this.reputation.QB, null, null, null, null, null, null, false);
			// When MB is true, the footer shows only the label and no rating text.
			bool mB = this.reputation.MB;
			if (!mB)
			{
				// The rating text is built from the "{0}R" pattern with NB.
				string rating = XJ.BB("{0}R", new object[]
				{
					this.reputation.NB
				});
				YHC.XR(rating, rating, null, LQ.JN.FB, NG.BB(NG.BB(28f)), footer, this.texts.CB.NB(238, 15), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(110f)), null, (GHC)6, (XHC)0, (ZHC)5, null, null, null, null, null, null, null, null, null, null, false);
			}
		}
	}
}
