/*
 * Mirror of the left score display for the right side. It uses the negated value, the other XFE
 * member, and writes digits from the last character back to the first.
 */
namespace A {
	public sealed class UFE : SFE {
		private static float offset;

		public UFE(Dalvitro.Unity.TTT.Runtime.QD root, Dalvitro.Unity.TTT.Runtime.SM material) : base(material) {
			DB = YFE.XFE.BB;
			var scoreRight = Dalvitro.Unity.TTT.Runtime.RK.HB(root, "scores/scoreRight");
			Dalvitro.Unity.TTT.Runtime.RK.NB<UnityEngine.MeshRenderer>(scoreRight);
			CreateDigits(scoreRight);
		}

		public override void IB(uint score) {
			JB = score;

			// Overwrites the shared SFE.AB with the mirrored value, replacing whatever the left
			// display last set.
			SFE.AB = -2.35f;
			var digits = JB.ToString();
			// Example: 407 is visited as CB[2] = 7, then CB[1] = 0, then CB[0] = 4. Each slot
			// still gets the digit at its own string index; only the order differs from the left
			// display.
			for (var i = digits.Length - 1; i >= 0; i--) {
				if (DB == YFE.XFE.AB) {
					CB[i].FB(int.Parse(digits[i].ToString()));
				} else {
					CB[i].GB(int.Parse(digits[i].ToString()));
				}
			}
		}

		void CreateDigits(Dalvitro.Unity.TTT.Runtime.QD scores) {
			CB[0] = new SFE.RFE (-2.35f, scores, Dalvitro.Unity.TTT.Runtime.YM.EE, Dalvitro.Unity.TTT.Runtime.ER.BB (0), "Digit 0", true);
			CB[1] = new SFE.RFE (-2.35f, scores, Dalvitro.Unity.TTT.Runtime.YM.EE, Dalvitro.Unity.TTT.Runtime.ER.BB (0), "Digit 1", false);
			CB[2] = new SFE.RFE (-2.35f, scores, Dalvitro.Unity.TTT.Runtime.YM.EE, Dalvitro.Unity.TTT.Runtime.ER.BB (0), "Digit 2", false);
			CB[3] = new SFE.RFE (-2.35f, scores, Dalvitro.Unity.TTT.Runtime.YM.EE, Dalvitro.Unity.TTT.Runtime.ER.BB (0), "Digit 3", false);
			CB[4] = new SFE.RFE (-2.35f, scores, Dalvitro.Unity.TTT.Runtime.YM.EE, Dalvitro.Unity.TTT.Runtime.ER.BB (0), "Digit 4", false);
		}
	}
}
