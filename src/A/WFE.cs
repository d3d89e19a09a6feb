/*
 * Shows the two scores' shares as a split bar. FB turns the left and right values into a green
 * fraction and its red complement, passes them as x scales for the two bar pieces, and sets the
 * end caps to match. The constructor starts the bar at an even split.
 */
using System;

namespace A {
	public sealed class WFE {
		readonly Dalvitro.Unity.TTT.Runtime.QD greenBar;
		readonly EndCaps leftEnds;
		readonly Dalvitro.Unity.TTT.Runtime.QD redBar;
		readonly EndCaps rightEnds;

		public WFE(Dalvitro.Unity.TTT.Runtime.QD bar, Dalvitro.Unity.TTT.Runtime.SM material) {
			ApplyMaterial(bar, material);
			greenBar = Dalvitro.Unity.TTT.Runtime.RK.HB(bar, "percentageGreen");
			redBar = Dalvitro.Unity.TTT.Runtime.RK.HB(bar, "percentageRed");
			leftEnds = new EndCaps(bar, "percentageEndLeftGreen", "percentageEndLeftRed");
			rightEnds = new EndCaps(bar, "percentageEndsRightGreen", "percentageEndsRightRed");

			FB(0, 0);
		}

		/// <summary>
		/// Unlike the digit readout, only direct children of bar receive the material; deeper
		/// meshes keep their own.
		/// </summary>
		static void ApplyMaterial(Dalvitro.Unity.TTT.Runtime.QD bar, Dalvitro.Unity.TTT.Runtime.SM material) {
			for (var i = 0; i < bar.LL.transform.childCount; i++) {
				var child = bar.LL.transform.GetChild(i);
				if (child.GetComponent<UnityEngine.MeshRenderer>()) {
					child.GetComponent<UnityEngine.MeshRenderer>().material = material.VB;
				}
			}
		}

		public void FB(uint left = 0u, uint right = 0u) {
			var green = Ratio(left, right);
			var red = 1f - green;

			Dalvitro.Unity.TTT.Runtime.ZJ.UB(greenBar, new System.Nullable<float>(), new System.Nullable<UnityEngine.Vector3>(new UnityEngine.Vector3(green, 1f, 1f)), new System.Nullable<float>(0.2f), iTween.EaseType.linear, null);
			Dalvitro.Unity.TTT.Runtime.ZJ.UB(redBar, new System.Nullable<float>(), new System.Nullable<UnityEngine.Vector3>(new UnityEngine.Vector3(red, 1f, 1f)), new System.Nullable<float>(0.2f), iTween.EaseType.linear, null);

			// Example: left 3 and right 1 give green 0.75 and red 0.25, so the left cap shows
			// green and the right cap red at once. Left 5 and right 0 give green 1, so both caps
			// go green over 0.2 and the second block does nothing. Left 0 and right 5 give green 0
			// and red 1, so the left cap is first set green and then both caps go red over 0.2.
			if (green < 1f) {
				leftEnds.SelectGreen();
			} else if (green >= 1f) {
				rightEnds.SelectGreen(0.2f);
				leftEnds.SelectGreen(0.2f);
			}

			if (green < 1f && red < 1f) {
				rightEnds.SelectRed();
			} else if (green < 1f && red >= 1f) {
				rightEnds.SelectRed(0.2f);
				leftEnds.SelectRed(0.2f);
			}
		}

		float Ratio(uint left, uint right) {
			var total = left + right;

			// A total of zero, as in the constructor's call, gives an even 0.5 split instead of
			// dividing by zero.
			if (total == 0) {
				return 0.5f;
			}

			return (float)left / (float)total;
		}

		/// <summary>
		/// Green and red cap nodes for one end of the bar. Each select call gives LM to the chosen
		/// node and KM to the other with the same duration, so the two nodes always receive
		/// opposite calls.
		/// </summary>
		sealed class EndCaps {
			readonly Dalvitro.Unity.TTT.Runtime.QD green;
			readonly Dalvitro.Unity.TTT.Runtime.QD red;

			public EndCaps(Dalvitro.Unity.TTT.Runtime.QD bar, string greenName, string redName) {
				green = Dalvitro.Unity.TTT.Runtime.RK.HB(bar, greenName);
				red = Dalvitro.Unity.TTT.Runtime.RK.HB(bar, redName);
			}

			public void SelectGreen(float duration = 0.0f) {
				green.LM(duration);
				red.KM(duration);
			}

			public void SelectRed(float duration = 0.0f) {
				red.LM(duration);
				green.KM(duration);
			}
		}
	}
}
