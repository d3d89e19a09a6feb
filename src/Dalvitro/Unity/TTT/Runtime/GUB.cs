/*
 * Builds an "EventPicture" object from a HUB by creating two materials from its XB and AC
 * delegates. Each material goes to YL.RQ with settings values and 3f for the picture or 4f for the
 * outline, the outline using a zero UG offset. HM releases both materials after the base cleanup.
 */
using Dalvitro.Core.Runtime;
using Lanrimex.Core.Runtime;
using Lanrimex.Unity.Core.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class GUB : KI
	{
		private readonly SM _outline;
		private readonly SM _picture;

		public GUB(HUB settings) : base("EventPicture", null, null, null, null, 0f)
		{
			_outline = new TM(XQ.EP.BB, settings.XB(), null).RB();
			_picture = new TM(XQ.EP.BB, settings.AC(), null).RB();
			Dalvitro.Unity.TTT.Runtime.YL.RQ(_picture.VB, settings.ZB, Dalvitro.Unity.TTT.Runtime.BM.FB, "Picture",
				settings.YB, null, 3f, this, 1f, YM.EB, 1f);
			Dalvitro.Unity.TTT.Runtime.YL.RQ(_outline.VB, settings.WB, Dalvitro.Unity.TTT.Runtime.BM.FB, "Outline",
				UG.CB(new UG(0f, 0f)), null, 4f, this, 1f, YM.EB, 1f);
		}

		public static GUB RQ(HUB settings)
		{
			return new GUB(settings);
		}

		protected override void HM()
		{
			base.HM();
			PM.AB<SM>(_outline);
			PM.AB<SM>(_picture);
		}
	}
}
