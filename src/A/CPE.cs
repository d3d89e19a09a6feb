/*
 * Shows a titled dialogue over a dimmer layer. FK builds the dialogue from the YRE texts at depth
 * TI + 1. DK starts the dialogue and creates the dimmer. BJ runs CB on the dimmer and hands
 * onComplete to the dialogue's RQ, and EK passes the dimmer to UJ.AB.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class CPE : APE<JEF>, YY, BPE, LW, DW, System.IDisposable
	{
		private readonly YRE texts;

		private JSE dialogue;

		private EMD.DMD dimmer;

		public CPE(JEF model, YRE dialogueTexts)
			: base(model)
		{
			texts = dialogueTexts;
			model.YC = this;
			JP(new System.Action(model.EG));
			// TI is read by FK as the dialogue depth (90 + 1 = 91) and by DK when it creates the
			// dimmer.
			TI = 90f;
		}

		public void BJ(System.Action onComplete)
		{
			HP();
			// dimmer is only assigned in DK, so BJ needs DK to have run first or this call throws.
			dimmer.CB(0f, 0.4f);
			dialogue.RQ(onComplete);
			ES.MB.FD().WB(0f);
		}

		protected override void DK(System.Action onComplete)
		{
			dialogue.UZ(onComplete);
			dimmer = EMD.BB(0f, 0.4f, 0.93f, TI, null, null);
			ES.MB.OB().WB(0f);
		}

		protected override void EK()
		{
			UJ.AB(dimmer);
		}

		protected override void FK()
		{
			int width = 16;
			int height = 10;
			float depth = TI + 1f;
			GEF titleText = texts.CB;
			string title = titleText.LB;
			GEF bodyText = texts.AB;
			string body = bodyText.LB;
			bool flag = false;
			float fontSize = 16f;
			YH? style = AOD.AB;
			dialogue = JSE.LR(width, height, new ESE(title, body, new System.Action(QC.EG), fontSize, null, flag, style, null), default(QG?), null, null, depth, "Dialogue");
		}
	}
}
