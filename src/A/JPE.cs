/*
 * Shows a single-label splash whose text carries the player's name. FK builds the root and the
 * label, DK runs a 0.3 s TB tween that carries onComplete plus a 0.2 s DB tween, and BJ runs a 0.2
 * s EB tween and a 0.4 s QB tween that carries onComplete. EK passes root to UJ.AB.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
	public sealed class JPE : APE<OBF>, ZY, DW, System.IDisposable
	{
		private readonly string playerName;

		private readonly AZE texts;

		private QD root;

		private RND label;

		public JPE(string name, AZE splashTexts)
			: base(new OBF())
		{
			playerName = name;
			texts = splashTexts;
			IP();
		}

		public void BJ(System.Action onComplete)
		{
			RND fadeTarget = label;
			float duration = 0.2f;
			ZJ.EB(fadeTarget, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, null);
			RND slideTarget = label;
			duration = 0.4f;
			// Only this 0.4 s tween gets onComplete, so the caller is told once, after the shorter
			// 0.2 s tween is over.
			JI.QB(slideTarget, null, iTween.EaseType.easeInQuad, null, null, duration, null, -(float)WG.BB(WG.BB(100f)), null, iTween.LoopType.none, onComplete, null);
		}

		protected override void DK(System.Action onComplete)
		{
			root.LM(0f);
			RND scaleTarget = label;
			float duration = 0.3f;
			ZJ.TB(scaleTarget, null, Vector3.zero, duration, iTween.EaseType.linear, onComplete);
			RND fadeTarget = label;
			duration = 0.2f;
			ZJ.DB(fadeTarget, 0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, duration, null, null);
			ES.MB.WC().WB(0f);
		}

		protected override void EK()
		{
			UJ.AB(root);
		}

		protected override void FK()
		{
			root = new KI("ForfeitSplash", null, MG.CB(new MG(0f, 0f)), null, null, 1f);
			// JK.BB gets the AZE text as its format and playerName as the only argument, the same
			// call HPE uses with "{0} - {1}".
			label = FDF.IB(root, JK.BB(texts.AB.LB, new object[1] { playerName }), 2f, UG.CB(new UG(480f, 240f)), XQ.AO.WN.MD, YM.UpperCenter, "Text");
			root.KM(0f);
		}
	}
}
