/*
 * Extends the base point controller with three extra callbacks. Each one runs after the base
 * version of its hook: penalty after ND, state change after PD, and bonus after RD. JD registers
 * five handlers with YED, and KD supplies a new XZC.
 */
using System;
using UnityEngine;
using Dalvitro.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XTC : OKC
	{
		readonly Action penaltyCallback;
		readonly Action stateCallback;
		readonly Action bonusCallback;

		public XTC(RFD a_first, SFD a_second, int a_level, IJD.GJD a_mode, URB a_source, Action a_onPenalty, Action a_onComplete, Action a_onState, Action a_onBonus) : base(a_first, a_second, a_level, a_mode, a_source, a_onComplete)
		{
			penaltyCallback = a_onPenalty;
			stateCallback = a_onState;
			bonusCallback = a_onBonus;
		}

		protected override void JD()
		{
			YED.UB(new Action<FJD>(UF), new Action<FJD, KHD>(VF), new Action<FJD>(WF), new FDD(TF), new Action<FJD>(SF));
		}

		protected override XZC KD()
		{
			 return new XZC();
		}

		protected override void ND()
		{
			base.ND();
			penaltyCallback();
		}

		protected override void PD()
		{
			base.PD();
			stateCallback();
		}

		protected override void RD()
		{
			base.RD();
			bonusCallback();
		}
	}

}
