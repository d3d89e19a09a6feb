/*
 * Shows a splash with a picture and a text label under one root node. The constructor builds the
 * picture and calls IP. FK lays out root, picture and label. DK starts tweens on both and ties
 * onComplete to the label's 0.3 s TB tween. BJ runs a 0.2 s linear EB tween to 0 and a 0.4 s
 * easeInQuad QB tween on each node. EK passes root to UJ.AB and calls SB on the picture.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
	public sealed class IPE : APE<OBF>, ZY, DW, System.IDisposable
	{
		private readonly SM picture;

		private readonly WRE texts;

		private YL pictureNode;

		private QD root;

		private RND label;

		public IPE(WRE splashTexts)
			: base(new OBF())
		{
			texts = splashTexts;
			picture = new TM(BF.ZE.BB, XQ.WQ.RQ.EB, null).RB();
			IP();
		}

		public void BJ(System.Action onComplete)
		{
			RND labelFadeTarget = label;
			float duration = 0.2f;
			ZJ.EB(labelFadeTarget, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, null);
			RND labelSlideTarget = label;
			duration = 0.4f;
			// Only this tween carries onComplete, so the caller hears back once. The picture's
			// matching 0.4 s tween ends at the same time.
			JI.QB(labelSlideTarget, null, iTween.EaseType.easeInQuad, null, null, duration, null, -(float)WG.BB(WG.BB(100f)), null, iTween.LoopType.none, onComplete, null);
			YL pictureFadeTarget = pictureNode;
			duration = 0.2f;
			ZJ.EB(pictureFadeTarget, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, null);
			YL pictureSlideTarget = pictureNode;
			duration = 0.4f;
			// The picture gets 300 where the label gets 100. Both values pass twice through WG.BB
			// and are negated.
			JI.QB(pictureSlideTarget, null, iTween.EaseType.easeInQuad, null, null, duration, null, -(float)WG.BB(WG.BB(300f)), null, iTween.LoopType.none, null, null);
		}

		protected override void DK(System.Action onComplete)
		{
			root.LM(0f);
			RND scaleTarget = label;
			float duration = 0.3f;
			// onComplete rides on this 0.3 s tween, the longest DK starts, so it fires after both
			// 0.2 s DB tweens have ended.
			ZJ.TB(scaleTarget, null, Vector3.zero, duration, iTween.EaseType.linear, onComplete);
			RND labelFadeTarget = label;
			duration = 0.2f;
			ZJ.DB(labelFadeTarget, 0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, duration, null, null);
			YL pictureFadeTarget = pictureNode;
			duration = 0.2f;
			ZJ.DB(pictureFadeTarget, 0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, duration, null, null);
			ES.MB.WC().WB(0f);
		}

		protected override void EK()
		{
			UJ.AB(root);
			// SB runs on the picture that the constructor built with RB, after root has gone to
			// UJ.AB.
			picture.SB();
		}

		protected override void FK()
		{
			root = new KI("DisqualificationSplash", null, MG.CB(new MG(0f, 0f)), null, null, 1f);
			pictureNode = FDF.JB(root, picture.VB, UG.CB(new UG(401f, 234f)), null, new Vector3(0f, 0f, -10f), 1f, "Picture", YM.UpperLeft);
			label = FDF.IB(root, texts.AB.LB, 2f, UG.CB(new UG(480f, 295f)), XQ.AO.WN.KD, YM.UpperCenter, "Text");
			root.KM(0f);
		}
	}
}
