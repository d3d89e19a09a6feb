/*
 * Builds a KI element named EventPicture from a BVB. It creates two SM objects, an outline and a
 * picture, through TM from the BVB's XB() and AC() data, and registers both with YL.LR under this
 * element. RM releases both again after the base cleanup.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class AVB : KI
	{
		private readonly SM outline;

		private readonly SM picture;

		public AVB(global::Dalvitro.Unity.TTT.Runtime.BVB a) : base("EventPicture", null, null, null, null, 0f)
		{
			this.outline = new global::Dalvitro.Unity.TTT.Runtime.TM(global::Dalvitro.Unity.TTT.Runtime.XQ.BP.BB, a.XB(), null).RB();
			this.picture = new global::Dalvitro.Unity.TTT.Runtime.TM(global::Dalvitro.Unity.TTT.Runtime.XQ.BP.BB, a.AC(), null).RB();
			// The picture uses the BVB's YB value and the outline a zero UG, and the two pass 3
			// and 4 in the same argument slot.
			global::Dalvitro.Unity.TTT.Runtime.YL.LR(this.picture.VB, a.ZB, global::Dalvitro.Unity.TTT.Runtime.BM.FB, "Picture", new global::Dalvitro.Unity.TTT.Runtime.QG?(a.YB), null, 3f, this, 1f, global::Dalvitro.Unity.TTT.Runtime.YM.EB, 1f);
			global::Dalvitro.Unity.TTT.Runtime.YL.LR(this.outline.VB, a.WB, global::Dalvitro.Unity.TTT.Runtime.BM.FB, "Outline", new global::Dalvitro.Unity.TTT.Runtime.QG?(UG.CB(new UG(0f, 0f))), null, 4f, this, 1f, global::Dalvitro.Unity.TTT.Runtime.YM.EB, 1f);
		}

		public static AVB LR(global::Dalvitro.Unity.TTT.Runtime.BVB a)
		{
			return new global::Dalvitro.Unity.TTT.Runtime.AVB(a);
		}

		protected override void RM()
		{
			base.RM();
			global::Dalvitro.Unity.TTT.Runtime.PM.AB<global::Dalvitro.Unity.TTT.Runtime.SM>(this.outline);
			global::Dalvitro.Unity.TTT.Runtime.PM.AB<global::Dalvitro.Unity.TTT.Runtime.SM>(this.picture);
		}
	}
}
