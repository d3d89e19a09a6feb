/*
 * Builds a knockout bracket view on top of ZXE and moves its camera between bracket stages. SC,
 * TC, UC, VC and WC each call Setup, set AB's EM and CM (except UC), add one title and pass the
 * data to the bracket. OC, PC, QC and RC move the camera to the numbers and bracket entries used
 * by WC, VC, TC and SC, in that order. A setup method must run before any transition, since
 * bracket and AB are created there.
 */
using System;
using static iTween;
using Dalvitro.Unity.TTT.DTO;
using Lanrimex.Unity.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class BYE : ZXE
	{
		private XXE bracket;

		/// <summary>
		/// NB and OB are read by Setup and LC when the buttons are built, so they are stored here
		/// before any setup method runs.
		/// </summary>
		public BYE(Action action, Action rightAction, Action leftAction, FEF titles)
			: base(titles)
		{
			MB = action;
			NB = rightAction;
			OB = leftAction;
		}

		public void NC(Action onComplete)
		{
			TR.MB.UB().WB(0f);
			NJ.SB(AB, null, EaseType.easeInOutQuad, null, LoopType.none, 1.3f, null, 75f, 0f, 0f, null);
			NJ.JB(AB, null, EaseType.easeInOutQuad, null, null, new Vector3(-22f, 1536f, -500f), 1.3f, null, null, null, null, LoopType.none, null, null);
			bracket.WC();
			// The second stage waits 1.4 on BJ, 0.1 more than the 1.3 given to the first NJ calls.
			// onComplete is reached only through MC, after its own 0.9 wait.
			BJ.AB(1.4f).BB(delegate
			{
				NJ.SB(AB, null, EaseType.easeInOutQuad, null, LoopType.none, 1.1f, null, 40f, 0f, 0f, null);
				NJ.JB(AB, null, EaseType.easeInOutQuad, null, null, new Vector3(954f, 331f, -271f), 1.1f, null, null, null, null, LoopType.none, null, null);
				MC(onComplete);
			});
		}

		public void OC(int index, Action onComplete)
		{
			TR.MB.UB().WB(0f);
			NJ.SB(AB, null, EaseType.easeInOutQuad, null, LoopType.none, 1.1f, null, 75f, 0f, 0f, null);
			// index selects an entry of bracket.MC, the same collection WC reads with data.YB, so
			// it must lie within that collection.
			NJ.JB(AB, null, EaseType.easeInOutQuad, null, null, bracket.MC[index].PB, 1.1f, null, null, null, null, LoopType.none, null, null);
			bracket.XC();
			MC(onComplete);
		}

		public void PC(int index, Action onComplete)
		{
			TR.MB.UB().WB(0f);
			NJ.SB(AB, null, EaseType.easeInOutQuad, null, LoopType.none, 1.2f, null, 80f, 3.597f, null, null);
			NJ.JB(AB, null, EaseType.easeInOutQuad, null, null, bracket.NC[index].PB, 1.2f, null, null, null, null, LoopType.none, null, null);
			bracket.YC();
			MC(onComplete);
		}

		public void QC(int index, Action onComplete)
		{
			TR.MB.UB().WB(0f);
			NJ.SB(AB, null, EaseType.easeInOutQuad, null, LoopType.none, 1.3f, null, 59f, 66f, 70f, null);
			NJ.JB(AB, null, EaseType.easeInOutQuad, null, null, bracket.OC[index].PB, 1.3f, null, null, null, null, LoopType.none, null, null);
			bracket.ZC();
			MC(onComplete);
		}

		public void RC(int index, Action onComplete)
		{
			TR.MB.UB().WB(0f);
			NJ.SB(AB, null, EaseType.easeInOutQuad, null, LoopType.none, 0.9f, null, 63f, 292f, 290f, null);
			NJ.JB(AB, null, EaseType.easeInOutQuad, null, null, bracket.PC[index].PB, 0.9f, null, null, null, null, LoopType.none, null, null);
			bracket.AD();
			MC(onComplete);
		}

		public void SC(FYE data)
		{
			Setup(data);
			((QD)AB).EM = ZJ.KB(new Vector3(63f, 292f, 290f));
			((QD)AB).CM = bracket.PC[data.YB].PB;
			QB = AC(FB);
			bracket.RC(data);
			OOD.DB(data.DC);
		}

		public void TC(FYE data)
		{
			Setup(data);
			((QD)AB).EM = ZJ.KB(new Vector3(59f, 66f, 70f));
			((QD)AB).CM = bracket.OC[data.YB].PB;
			QB = EC(FB);
			bracket.SC(data);
			OOD.DB(data.DC);
		}

		public void UC(FYE data)
		{
			Setup(data);
			QB = CC(FB);
			bracket.TC(data);
			OOD.DB(data.DC);
		}

		public void VC(FYE data)
		{
			Setup(data);
			((QD)AB).EM = ZJ.KB(new Vector3(80f, 3.597f, 0f));
			((QD)AB).CM = bracket.NC[data.YB].PB;
			QB = DC(FB);
			bracket.UC(data);
			OOD.DB(data.DC);
		}

		public void WC(FYE data)
		{
			Setup(data);
			((QD)AB).EM = ZJ.KB(new Vector3(75f, 0f, 0f));
			((QD)AB).CM = bracket.MC[data.YB].PB;
			QB = FC(FB);
			bracket.VC(data);
			OOD.DB(data.DC);
		}

		/// <summary>
		/// ZXE.Dispose calls this before releasing its own objects, so the bracket is released
		/// first.
		/// </summary>
		protected override void UB()
		{
			IJ.AB(bracket);
		}

		private void Setup(FYE data)
		{
			LC("KnockoutHorizontalView");
			// Order matters: LC sets CB, which YB reads here, and creates AB, which the calling
			// setup method then positions.
			PB = YB(CB, NB);
			bracket = new XXE(data.EC);
		}
	}
}
