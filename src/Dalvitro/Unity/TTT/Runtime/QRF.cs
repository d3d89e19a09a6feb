/*
 * Builds and animates a view that shows a card with its title and stack, using layout values from
 * `MRF`. The constructor links the `NRF` controls back to this view and registers their `CG`. `NS`
 * builds the objects and `MS` animates them in, ending in `ZFB`. `CP` animates them out, and `FR`
 * releases them.
 */
using UnityEngine;


namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class QRF: KVE<NRF>, EEB, ORF, ZDB, QCB, System.IDisposable
	{
		readonly WGB UG;
		readonly KRF IE;
		readonly MRF JE;

		AI ZL;
		HM AM;

		TOD TF;
		BPD.APD UF;
		OD BM;
		OD BD;



		public QRF(WGB o, MRF style, NRF controls, KRF model): base(controls)
		{
			UG   = o;
			JE   = style;
			IE   = model;
			// `NRF.CG` calls `RD.FQ` and `RD.CP`, so this link must be set before those calls are
			// made.
			controls.RD = this;
			
			NDB(controls.CG);
		}


		public void CP(System.Action done)
		{
			LDB();

			TF.XQ(0, 0.4f);
			UF.CB(0, 0.4f);
			UG.AO.NB();

			// This tweens `BD` back to `-VHG.SB`, the offset it had before `ZFB` moved it to 0,
			// and calls `done` when the tween ends.
			BD.JB(null, iTween.EaseType.easeOutQuad, null, null, null, 0.4f, -VHG.SB, null, null, null, iTween.LoopType.none, done, null);
			
			TR.MB.FD().WB();
		}


		protected override void MS(System.Action doneDo)
		{
			UF = BPD.BB(0, 0.4f, 0.8f, QO);

			KC.CB(0.2f).GB(()=>TR.MB.AD().WB()).HB(0.2f).GB(()=>ZFB(doneDo)).FB();
		}

		protected override void FR()
		{
			// `RKB` set this to `ZL`; clearing it detaches `UG` before the objects under `BD` are
			// released.
			UG.BM = null;
			
			IJ.AB(BD);
			IJ.AB(UF);
			IJ.AB(TF);
			
			EM.AB<HM>(AM);
		}

		protected override void NS()
		{
			BD = new AI("UnlockNewPlayerCard", null, EG.CB(new EG(0f, 0f)), null, null, QO + 1);

			var i   = IE.BB(JE.JB.GetHashCode());
			// The font size falls back to 70 when the lookup gives no `HB`.
			var num = i.HB ?? 70;
			var ol  = YHC.XR("Title", i.IB.ToUpper(), XGC.JB, fontSize: NG.BB(NG.BB(num)), parentOD: BD, scale: MG.CB(new MG(454f, 120f))
			                , yard: 10f);

			YJ.NB(ol, 1.2f);

			TF = TOD.OX(YE.CG, OG.BB(OG.BB(35f)), NG.BB(NG.BB(300f)), null, QO + 4);

			RKB();

			// `BD` starts at `-VHG.SB`, so the tween in `ZFB` moves it into place.
			BD.GM = -VHG.SB;
		}

		void ZFB (System.Action doneDo)
		{
			UG.AO.JB();
			
			BD.JB(null, iTween.EaseType.easeOutQuad, null, null, null, 0.4f, FG.BB(FG.BB(0f)), null, null, null, iTween.LoopType.none, TKB, null);

			TR.MB.GD().WB();

			TF.VQ(0.25f, 0.4f, true);
			// `doneDo` runs 5 seconds after the entry animation starts, not when the tween
			// finishes.
			BJ.AB(5f).BB(doneDo);
		}
		void RKB()
		{
			ZL = new AI("CardContainer", null, JE.HB, BD, null, 4f)
			{
				FM = new Vector3(0.9f, 0.9f, 1),
			};
			
			YJ.KB(ZL, JE.IB);

			BM = LQ.CO.GB.BB(MG.CB(new MG(11, 82)), null, null, null, "PlayerCardStack", ZL, MG.CB(new MG(0.535f, 0.535f)), false);
			
			YJ.KB(BM, 180f);
			YJ.CB(BM, 4f);

			// `OB` fills `JE.NB` and `JE.KB` from `BM`'s children, and both lists are read just
			// below.
			JE.OB(BM);
			
			AM = new IM(LQ.LO.AB, KVE<NRF>.WE.JB.BB).LB();
			
			JE.NB.ForEach(UKB);
			JE.KB.ForEach(VKB);

			BM.QB(OL.FB, true);
			
			UG.BM = ZL;
			UG.YL = MG.CB(JE.LB);
			UG.FM = new Vector3(0.9f, 0.9f, 1);
			
			YJ.KB(UG, JE.MB);
			YJ.CB(UG, 5f);
		}
		
		static void TKB()=>TR.LB.BB().WB();
		
		void UKB(OD i)=>i.DB(AM);
		
		static void VKB(OD i)=>i.RM(0f);

	}
}
