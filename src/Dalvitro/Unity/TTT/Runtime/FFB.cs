/*
 * Builds two objects through TM in OL, one from KB and one from base.get_HO(), giving each its own
 * blend texture and the same _BlendColor and _MainTexColor values.
 */
using Dalvitro.Unity.TTT;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class FFB : DFB                                                                
	{
		public FFB (TC gm) : base(gm) { }

		#region DFB implementation
		protected override void OL(MFB mfb)
		{
			this.SB = new TM(XQ.BP.AP.CB, this.KB, null).RB();
			this.SB.EC("_BlendTex", XQ.WQ.JP.HP.BB);
			this.SB.CC("_BlendColor", 0);
			this.SB.CC("_MainTexColor", 1);
			// The same steps as for SB, but using get_HO() and the AB blend texture.
			TB = new TM(XQ.BP.AP.CB, base.get_HO(), null).RB();
			TB.EC("_BlendTex", XQ.WQ.JP.HP.AB);
			TB.CC("_BlendColor", 0);
			TB.CC("_MainTexColor", 1);
		}
		#endregion
	}
}
