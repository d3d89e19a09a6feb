/*
 * Owns the score overlay: two materials, a left and a right score view that share the digit
 * material, and the percentage bar. FB and GB each update one side's score and then redraw the bar
 * from both views' stored JB values. The bar therefore always reflects the latest pair of scores.
 */
using System;

namespace A {
	public sealed class YFE : IDisposable {
		public enum XFE {
			AB,
			BB
		}

		/// <summary>
		/// Owned by this overlay and shared by both score views; released on dispose.
		/// </summary>
		readonly Dalvitro.Unity.TTT.Runtime.SM digitMaterial;

		readonly TFE leftScore;
		readonly UFE rightScore;
		readonly WFE percentageBar;
		/// <summary>
		/// Passed only to the percentage bar, and released in Dispose together with digitMaterial.
		/// </summary>
		readonly Dalvitro.Unity.TTT.Runtime.SM barMaterial;

		public YFE(Dalvitro.Unity.TTT.Runtime.QD root) {
			digitMaterial = new Dalvitro.Unity.TTT.Runtime.TM(Dalvitro.Unity.TTT.Runtime.XQ.BP.AB, Dalvitro.Unity.TTT.Runtime.XQ.WQ.FP.ED).RB();
			barMaterial = new Dalvitro.Unity.TTT.Runtime.TM(Dalvitro.Unity.TTT.Runtime.XQ.BP.AB, Dalvitro.Unity.TTT.Runtime.XQ.WQ.CP.EB).RB();
			barMaterial.AC += 56;
			percentageBar = new WFE(Dalvitro.Unity.TTT.Runtime.RK.HB(root, "percentageBar"), barMaterial);

			leftScore = new TFE(root, digitMaterial);
			rightScore = new UFE(root, digitMaterial);
		}

		public void Dispose() {
			Dalvitro.Unity.TTT.Runtime.PM.AB<Dalvitro.Unity.TTT.Runtime.SM>(digitMaterial);
			Dalvitro.Unity.TTT.Runtime.PM.AB<Dalvitro.Unity.TTT.Runtime.SM>(barMaterial);
		}

		public void FB(uint score) {
			leftScore.IB(score);

			UpdateBar();
		}

		public void GB(uint score) {
			rightScore.IB(score);

			UpdateBar();
		}

		void UpdateBar() {
			// Example: left 30 and right 10 give a green fraction of 0.75.
			percentageBar.FB(leftScore.JB, rightScore.JB);
		}
	}
}
