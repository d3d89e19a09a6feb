/*
 * Adapts a ball handler, a bonus handler wrapped around the given RY, and an HXC component to the
 * KU lifecycle. The constructor hooks up the three ball callbacks and sets up the balls. DD, FD
 * and HD step both handlers: FD and the constructor call the controller's XJ, while DD and HD call
 * its YJ. DD also subscribes SetProgress to the bonus handler's progress event. ED disposes both
 * handlers and removes the component.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SRC : KU
	{

		private readonly HXC controller;

		private readonly ORC bonusHandler;

		private readonly ZWC ballHandler;

		public SRC(RY mcBonusHandler, Action<EMD> onBallStarted, Action<EMD> onBallCounted,
			Action<EMD> onBallFinished, int numBalls, FRC balPosData)
		{
			this.bonusHandler = new ORC(mcBonusHandler, false, false);
			this.ballHandler = new ZWC();
			this.ballHandler.LB += onBallStarted;
			this.ballHandler.MB += onBallCounted;
			this.ballHandler.KB += onBallFinished;
			this.ballHandler.QB(numBalls, balPosData);
			// The component is added to an object this class does not create, so ED destroys the
			// component itself.
			this.controller = FOD.BOD.FB.TL.AddComponent<HXC>();
			this.controller.XJ();
		}

		public override void CD(VNB message)
		{
			this.ballHandler.NB(message);
		}

		protected override void DD()
		{
			this.ballHandler.PB();
			this.bonusHandler.DB += this.SetProgress;
			this.controller.YJ();
			this.bonusHandler.IB();
		}

		protected override void ED()
		{
			IJ.AB(this.bonusHandler);
			IJ.AB(this.ballHandler);

			if (controller != null)
			{
				UnityEngine.Object.Destroy(controller);
			}
		}

		protected override void FD()
		{
			this.bonusHandler.GB();
			this.ballHandler.RB();
			this.controller.XJ();
		}

		/// <summary>
		/// onDone is invoked before the first yield, so the coroutine finishes on its first step.
		/// </summary>
		protected override System.Collections.IEnumerator GD(Action onDone)
		{
			this.bonusHandler.EB(false);
			onDone.Invoke();
			yield break;
		}

		protected override void HD()
		{
			this.bonusHandler.HB();
			this.ballHandler.SB();
			this.controller.YJ();
		}

		protected override void ID()
		{
			this.ballHandler.TB();
		}

		private void SetProgress(float progress)
		{
			this.controller.YO = progress;
		}
	}
}
