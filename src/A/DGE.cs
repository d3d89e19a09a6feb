/*
 * Builds FGE instances whose force is strength scaled by GK.WB of factor with 0.06 and 0.4, with
 * side -1 and start adjustment on.
 */
namespace A {
	public sealed class DGE : Dalvitro.Unity.TTT.Runtime.LWB {
		public DGE() : base() {
		}

		public Dalvitro.Unity.TTT.Runtime.SXB AB(float strength, float factor) {
			var force = strength * Dalvitro.Unity.TTT.Runtime.GK.WB(factor, 0.06f, 0.4f);
			var result = new FGE(force, -1, true);
			return result;
		}
	}
}
