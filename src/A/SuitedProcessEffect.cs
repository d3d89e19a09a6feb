/*
 * Wraps an REB arena stack and a title label in a start, finalize, enter and outro lifecycle.
 * StartState builds and starts the stack, and FinalizeState adds the label with the completion
 * action. Enter and PlayOutro set the label's IS and call AC or BC on the stack, while
 * SendMessages does nothing.
 */
namespace A
{
	using Dalvitro.Unity.TTT.Runtime;
	using System;

	public sealed class SuitedProcessEffect : FWE
	{
		private readonly Single clDelay;

		private readonly GEB.EEB clProps;
		private readonly Action evtOnAnimationComplete;

		private YL titleLabel;
		private REB clArenaStack;

		public SuitedProcessEffect(GEB.EEB props, Action onAnimationComplete, Single delay = 0f)
		{
			clProps = props;
			evtOnAnimationComplete = onAnimationComplete;
			clDelay = delay;
		}

		public void StartState(QD parent, SM wireframe)
		{
			clArenaStack = new REB(
				parent,
				wireframe,
				new QG((float)VG.BB(VG.BB(100f)), (float)WG.BB(WG.BB(120f)) + clDelay),
				clProps);
			clArenaStack.AC();
		}

		public void FinalizeState(QD parent, SM wireframe, QG originalPoint)
		{
			titleLabel = YL.LR(
				wireframe.VB,
				IR.SB,
				(WJ)null,
				"Audio",
				QG.MB(originalPoint, UG.CB(new UG(41f, 9f))),
				default(bool?),
				2f,
				parent,
				1f,
				YM.UpperLeft,
				1f);

			JI.JB(titleLabel, evtOnAnimationComplete);
		}

		public void SendMessages()
		{
		}

		public void Enter()
		{
			titleLabel.IS = IR.SB;
			clArenaStack.AC();
		}

		public void Exit()
		{
			UJ.AB(clArenaStack);
		}

		public void PlayOutro()
		{
			titleLabel.IS = IR.TB;
			clArenaStack.BC();
		}

		public void Cleanup()
		{
			clArenaStack.QB(Dalvitro.Unity.TTT.Runtime.SLD.DB);
		}
	}
}
