/*
 * Drag behaviour whose ray offset HB has a fixed x from KB, plus a y part added only while the
 * pointer is above the owner's point projected at depth 2. LB and PB reset KM, and OB calls LM
 * before tracking once.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class CFD : BFD
	{
		private float horizontalOffset;
		public CFD(NFB owner, PYC target) : base(owner, target)
		{
			HB = Vector3.zero;
		}
		public override float KB
		{
			set
			{
				// Example: value 0.5 gives -100 before the two VG.BB calls.
				this.horizontalOffset = (float)VG.BB(VG.BB(value * -200f));
				HB = new Vector3(this.horizontalOffset, 0f, 0f);
			}
		}
		public override void LB()
		{
			((QD)AB).KM(0f);
		}
		public override void MB(Vector3 screenPoint)
		{
			Vector3 ownerScreen = this.BB.KN(new Vector3(((QD)AB).EM, ((QD)AB).FM, 2f));
			float above = screenPoint.y - ownerScreen.y;
			// HB is rebuilt on every call, so the vertical part from an earlier move never carries
			// over.
			HB = new Vector3(this.horizontalOffset, 0f, 0f);
			if (above > 0f)
			{
				HB = LK.IB(HB, above);
			}
			Vector3 hit = this.QB(screenPoint);
			RB(hit);
		}
		public override void NB()
		{
		}
		public override void OB(Vector3 screenPoint)
		{
			((QD)AB).LM(0f);
			this.MB(screenPoint);
		}
		public override void PB()
		{
			((QD)AB).KM(0f);
		}
	}
}
