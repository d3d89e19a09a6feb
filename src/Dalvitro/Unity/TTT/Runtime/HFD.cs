/*
 * Sets the owner's IO rotation to (pitch, 180, 0), where pitch is −15 times GK.FB of (GK.AB of EM
 * minus 2, 0), mirrored to 360 minus pitch while the owner's GM is positive. It is applied at
 * construction and again on DB.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class HFD
	{
		private readonly NFB owner;
		private readonly QD view;
		public HFD(NFB owner)
		{
			this.owner = owner;
			this.view = owner.IO;
			CB();
		}
		public void CB()
		{
			float pitch = GK.FB(GK.AB(this.view.EM) - 2f, 0f) * -15f;
			if (((QD)owner).GM > 0f)
			{
				pitch = 360f - pitch;
			}
			this.view.RL = LK.KB(new Vector3(pitch, 180f, 0f));
		}
		public void DB()
		{
			CB();
		}
	}
}
