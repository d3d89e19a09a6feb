/*
 * Picks a shot's target from the context's hit point. LD and MD store SB and RB, which VC reads
 * later, so XC must run before VC, as IHB.RC does. MD also sets NC from power and sets spin to 0.
 */
using Dalvitro.Simulation.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed partial class JHB : IHB
	{
		private int RB;

		private int SB;

		protected override float VC(MZC context)
		{
			return GK.WB(this.EB, (float)this.SB, (float)this.RB);
		}

		protected override Vector3 XC(MZC context)
		{
			Vector3 formHitPoint = context.get_VB();
			float ovX;
			float ovZmod;
			if (formHitPoint.y < 3.004f && GK.AB(formHitPoint.z) < 1.5f)
			{
				ovX = context.get_WB().x;
				ovZmod = this.MD();
			}
			else if (Random.Range(0, 10) > 2)
			{
				ovX = GK.UB(GK.RB(context.get_WB().x)) * 2.5f;
				ovZmod = this.LD();
			}
			else
			{
				ovX = context.get_WB().x;
				if (GK.AB(formHitPoint.z) < 1.5f)
				{
					ovZmod = this.MD();
				}
				else
				{
					ovZmod = this.LD();
				}
			}
			ovZmod *= (float)context.get_AC() * -1f;
			Vector3 vector = new Vector3(BED.AED.LB(ovX), 2.498f, BED.AED.MB(ovZmod));
			return vector;
		}

		private float LD()
		{
			this.SB = 10;
			this.RB = 30;
			return Random.Range(3.5f, 4.496f);
		}

		private float MD()
		{
			float ovZmod = Random.Range(GK.WB(this.EB, 1.5f, 0.5f), GK.WB(this.EB, 2.5f, 1f));
			this.NC = new float?(GK.WB(this.EB, 0.7f, 0.45f));
			this.FB = new float?(0f);
			this.SB = 5;
			this.RB = 3;
			return ovZmod;
		}
	}
}
