/*
 * Left score display: builds five digit slots under the left scores node and writes a score into
 * them from the first character onward.
 */
namespace A {
	public sealed class TFE : SFE {
		private static float offset;

		public TFE(Dalvitro.Unity.TTT.Runtime.QD root, Dalvitro.Unity.TTT.Runtime.SM material) : base(material) {
			DB = YFE.XFE.AB;
			var scoreLeft = Dalvitro.Unity.TTT.Runtime.RK.HB(root, "scores/scoreLeft");
			Dalvitro.Unity.TTT.Runtime.RK.NB<UnityEngine.MeshRenderer>(scoreLeft);
			CreateDigits(scoreLeft);
		}

		public override void IB(uint score) {
			JB = score;

			// SFE.AB is a static shared by both score displays, so the last IB call on either side
			// decides its value. 2.35 matches the value passed to each slot here.
			SFE.AB = 2.35f;
			var digits = JB.ToString();

			// Example: 407 becomes "407", so CB[0] gets 4, CB[1] gets 0 and CB[2] gets 7. Whether
			// each slot receives DB or EB depends on this instance's DB value.
			for (var i = 0; i < digits.Length; i++) {
				if (DB == YFE.XFE.AB) {
					CB[i].DB(int.Parse(digits[i].ToString()));
				} else {
					CB[i].EB(int.Parse(digits[i].ToString()));
				}
			}
		}

		void CreateDigits(Dalvitro.Unity.TTT.Runtime.QD scores) {
			// Only Digit 0 is created with true as the last argument.
			CB[0] = new SFE.RFE (2.35f, scores, Dalvitro.Unity.TTT.Runtime.YM.EC, Dalvitro.Unity.TTT.Runtime.ER.AB (0), "Digit 0", true);
			CB[1] = new SFE.RFE (2.35f, scores, Dalvitro.Unity.TTT.Runtime.YM.EC, Dalvitro.Unity.TTT.Runtime.ER.AB (0), "Digit 1", false);
			CB[2] = new SFE.RFE (2.35f, scores, Dalvitro.Unity.TTT.Runtime.YM.EC, Dalvitro.Unity.TTT.Runtime.ER.AB (0), "Digit 2", false);
			CB[3] = new SFE.RFE (2.35f, scores, Dalvitro.Unity.TTT.Runtime.YM.EC, Dalvitro.Unity.TTT.Runtime.ER.AB (0), "Digit 3", false);
			CB[4] = new SFE.RFE (2.35f, scores, Dalvitro.Unity.TTT.Runtime.YM.EC, Dalvitro.Unity.TTT.Runtime.ER.AB (0), "Digit 4", false);
		}
	}
}
