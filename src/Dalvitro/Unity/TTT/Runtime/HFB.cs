/*
 * OL keeps the MFB, calls RS(0) on it and builds two SM objects; LL puts their VB on the renderers
 * from get_IO and get_FO, EJ passes both to PM.AB, and KL reads the kept MFB, so OL must run
 * first.
 */
using Dalvitro.Unity.TTT;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class HFB : BFB                                                                 
	{
		private SM primaryMaterial;
		private SM secondaryMaterial;
		private MFB context;

		public HFB(TC gm) : base(gm) { }

		public override bool KL (int func)
		{
			// Every func is refused while KO equals EMC.SO; otherwise only func 0 passes, so func
			// 1 returns false.
			if (this.context.KO == EMC.SO) {
				return false;
			}
			return func == 0;
		}

		#region DFB implementation
		protected override void OL (MFB mfb)
		{
			context = mfb;
			mfb.RS (0);
			primaryMaterial = new TM(XQ.BP.LB, this.KB, null).RB();
			primaryMaterial.DC(XQ.WQ.JP.IP.BB);
			secondaryMaterial = new TM(XQ.BP.LB, base.get_HO(), null).RB();
			secondaryMaterial.DC(XQ.WQ.JP.IP.AB);
		}
		protected override void EJ ()
		{
			PM.AB<SM>(primaryMaterial);
			PM.AB<SM>(secondaryMaterial);
		}

		public override void LL ()
		{
			((PD)base.get_IO ()).LL.renderer.material = primaryMaterial.VB;
			((PD)base.get_FO ()).LL.renderer.material = secondaryMaterial.VB;
		}
		#endregion
	}
}
