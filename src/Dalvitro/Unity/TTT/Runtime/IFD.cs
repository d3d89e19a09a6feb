/*
 * Drag behaviour that keeps the grab offset. OB records HB as the pointer's distance from the
 * owner's projected VL, so the first ray aims at the owner. MB then raycasts, moves the owner
 * through RB and rewrites HB when the hit was bounded.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class IFD : BFD
	{
		public IFD(NFB owner, PYC target) : base(owner, target)
		{
			((QD)owner).LM(0f);
		}
		public override void LB()
		{
			((QD)AB).KM(0f);
		}
		public override void MB(Vector3 screenPoint)
		{
			Vector3 hit = this.QB(screenPoint);
			RB(hit);
			this.CorrectOffset(screenPoint, hit);
		}
		public override void NB()
		{
			((QD)AB).LM(0f);
		}
		public override void OB(Vector3 screenPoint)
		{
			Vector3 ownerScreen = this.BB.KN(((QD)AB).VL);
			HB = screenPoint - ownerScreen;
			this.MB(screenPoint);
		}
		public override void PB()
		{
		}
		private void CorrectOffset(Vector3 screenPoint, Vector3 hit)
		{
			// A hit x that differs from the owner's EM read after RB, or a z outside GB and FB
			// according to GK.BB, decides which part of the offset gets reset.
			bool sideClamped = !(hit.x == ((QD)AB).EM);
			bool depthClamped = !GK.BB(hit.z, this.GB, this.FB);
			if (!sideClamped && !depthClamped)
			{
				return;
			}
			Vector3 ownerScreen = this.BB.KN(((QD)AB).VL);
			if (sideClamped)
			{
				HB = LK.HB(HB, (screenPoint - ownerScreen).x);
			}
			if (depthClamped)
			{
				HB = LK.IB(HB, (screenPoint - ownerScreen).y);
			}
		}
	}
}
