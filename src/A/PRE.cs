/*
 * Shows a splash with text built from screen.BB.LB and the given name. FK creates the container
 * and text with the container set by KM(0f). DK sets the container with LM(0f) and starts two
 * tweens on the text, and BJ starts two more tweens to take it away. EK releases the container and
 * calls SB on the input block made in the constructor.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
	public sealed class PRE : APE<OBF>, ZY, DW, System.IDisposable
	{
		private readonly SM inputBlock;
		private readonly string name;
		private readonly WRE screen;
		private QD container;
		private RND text;
		public PRE(string name, WRE screen) : base(new OBF())
		{
			// name and screen are assigned before IP, and FK reads both to build the text.
			this.name = name;
			this.screen = screen;
			inputBlock = new TM(BF.ZE.BB, XQ.WQ.RQ.EB, null).RB();
			IP();
		}

		/// <summary>
		/// onComplete goes to the JI.QB call, the eased move by minus the scaled 100, not to the
		/// ZJ.EB call.
		/// </summary>
		public void BJ(System.Action onComplete)
		{
			ZJ.EB(text, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
			JI.QB(text, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -(float)WG.BB(WG.BB(100f)), null, iTween.LoopType.none, onComplete, null);
		}

		/// <summary>
		/// onComplete goes to the ZJ.TB call with Vector3.zero, not to the ZJ.DB call;
		/// ES.MB.WC().WB(0f) runs as soon as both tweens are started.
		/// </summary>
		protected override void DK(System.Action onComplete)
		{
			container.LM(0f);
			ZJ.TB(text, null, Vector3.zero, 0.3f, iTween.EaseType.linear, onComplete);
			ZJ.DB(text, 0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f, null, null);

			ES.MB.WC().WB(0f);
		}

		protected override void EK()
		{
			UJ.AB(this.container);
			((WD<SM>)inputBlock).SB();
		}

		protected override void FK()
		{
			container = new KI("DisqualificationSplash", null, MG.CB(new MG(0f, 0f)), null, null, 1f);

			// JK.BB fills the format from screen.BB.LB with name, and the text box is 480 by 295.
			text = FDF.IB(container,
						JK.BB(screen.BB.LB, name),
						2f,
						UG.CB(new UG(480f, 295f)),
						XQ.AO.WN.KD,
						YM.Center,
						"Text");

			container.KM(0f);
		}
	}
}
