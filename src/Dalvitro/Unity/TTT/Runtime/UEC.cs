/*
 * Each frame picks a target horizontal offset for the rig from the tracked object's position and
 * eases the rig's x toward it with SmoothDamp over 0.5 s. UJ must run first so that rig is set.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	[NF]
	public sealed class UEC : MonoBehaviour, TEC
	{
		private float targetOffset;
		private float offsetVelocity;
		private VL rig;
		private float currentOffset;
		private FJD tracked;

		public FJD TJ
		{
			get => tracked;
			set => tracked = value;
		}

		public void UJ()
		{
			hideHand();
			rig = LLD.HLD.EB;
			rig.VL = new Vector3(0f, rig.VL.y, rig.GM);
		}

		[NF]
		public void Update()
		{
			if (ZKD.GB || !ZKD.FB)
				return;

			// Missing tracking, cleared flags, or absent NP or MP values all send the target back
			// to zero.
			if (TJ == null || !TJ.CM || !TJ.OL)
				hideHand();
			else if (!TJ.NP.HasValue)
				hideHand();
			else if (!TJ.MP.HasValue)
				hideHand();
			else
			{
				Vector3 position = TJ.NP.Value;
				if (position.z >= 0f)
					showHand();
				else if (GK.BB(position.x, -0.5f, 0.5f))
					hideHand();
				else
					aimAt(position);
			}

			currentOffset = Mathf.SmoothDamp(currentOffset, targetOffset, ref offsetVelocity, 0.5f);
			rig.VL = new Vector3(currentOffset, rig.VL.y, rig.GM);
		}

		private void showHand()
		{
			if (rig == null)
			{
				hideHand();
			}
			else
			{
				targetOffset = rig.EM;
			}
		}

		private void hideHand()
		{
			targetOffset = 0.0f;
		}

		private void aimAt(Vector3 position)
		{
			int lane = GK.UB(GK.RB(position.x));
			Vector3 anchor = new Vector3(5 * lane, 0f, 8f);
			Vector3 toAnchor = LK.IB(anchor - position, 0f);
			// Atan of x over z gives the horizontal angle to the anchor, and the reach is the
			// anchor's z plus 9.37, which is 17.37.
			float angle = Mathf.Atan(toAnchor.x / toAnchor.z) * -1f;
			float reach = anchor.z + 9.37f;
			targetOffset = GK.EB(anchor.x + Mathf.Sin(angle) * reach, -3.5f, 3.5f);
			float strength = GK.AB(targetOffset) / 5f;
			targetOffset *= Mathf.Pow(strength, 1.5f);
		}
	}
}
