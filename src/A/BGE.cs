/*
 * Drives a three-digit seconds readout (tens, units, tenths) from a millisecond value, and GB
 * steps it toward a target value one frame at a time. The constructor gives the meshes under root
 * the material it builds and then renders 0, so the display starts at 0.0. HB keeps the last
 * formatted string in lastText and only touches the digit objects when that string changes.
 * Dispose hands the material to PM.AB, and this instance holds the only reference to it.
 */
using System;
using System.Collections;
using System.Globalization;
using Dalvitro.Unity.TTT.Runtime;
using XQ = Dalvitro.Unity.TTT.Runtime.XQ;

namespace A {
	public sealed class BGE : IDisposable {
		readonly Dalvitro.Unity.TTT.Runtime.SM material;
		readonly QD tens;
		readonly QD tenths;
		readonly QD units;
		
		string lastText;

		public BGE(Dalvitro.Unity.TTT.Runtime.QD root) {
			tens = Dalvitro.Unity.TTT.Runtime.RK.HB(root, "tens");
			tenths = Dalvitro.Unity.TTT.Runtime.RK.HB(root, "tenths");
			units = Dalvitro.Unity.TTT.Runtime.RK.HB(root, "units");
			material = new Dalvitro.Unity.TTT.Runtime.TM(XQ.BP.AB, XQ.WQ.CP.AB).RB();

			ApplyMaterial(root, material);

			HB(0);
		}

		/// <summary>
		/// Recursive walk: a child with a MeshRenderer gets material.VB and is not searched
		/// further, while a child without one is searched in turn through the Transform overload
		/// below.
		/// </summary>
		static void ApplyMaterial(QD root, Dalvitro.Unity.TTT.Runtime.SM material) {
			for (var i = 0; i < root.LL.transform.childCount; i++) {
				var child = root.LL.transform.GetChild(i);

				if (child.GetComponent<UnityEngine.MeshRenderer>()) {
					child.GetComponent<UnityEngine.MeshRenderer>().material = material.VB;
				} else {
					ApplyMaterial(child, material);
				}
			}
		}

		static void ApplyMaterial(UnityEngine.Transform parent, Dalvitro.Unity.TTT.Runtime.SM material) {
			for (var i = 0; i < parent.childCount; i++) {
				var child = parent.GetChild(i);

				if (child.GetComponent<UnityEngine.MeshRenderer>()) {
					child.GetComponent<UnityEngine.MeshRenderer>().material = material.VB;
				} else {
					ApplyMaterial(child, material);
				}
			}
		}

		/// <summary>
		/// Because this is a do-while, at least one frame is waited and one HB call made even when
		/// from is already at or past to. Each pass moves current from current + 300 through GK.CB
		/// with to, and the loop stops once current is no longer below to.
		/// </summary>
		public IEnumerator GB(int from, int to) {
			var current = from;

			do {
				yield return new UnityEngine.WaitForEndOfFrame();

				current = GK.CB(current + 300, to);

				HB(current);
			} while (current < to);
		}

		public void Dispose() {
			PM.AB<Dalvitro.Unity.TTT.Runtime.SM>(material);
		}

		[DIF]
		public void HB(int milliseconds) {
			var seconds = milliseconds / (float)1000;
			var text = seconds.ToString("F1", CultureInfo.InvariantCulture);

			if (text == lastText) {
				return;
			}

			lastText = text;
			var parts = text.Split('.');
			var whole = parts[0];
			var fraction = parts[1];

			if (whole.Length > 1) {
				ShowDigit(whole[0], tens);
				ShowDigit(whole[1], units);
			} else {
				ShowDigit('0', tens);
				ShowDigit(whole[0], units);
			}

			ShowDigit(fraction[0], tenths);
		}

		/// <summary>
		/// The child at index n is activated for digit n and every other child is deactivated, so
		/// the child order under the digit node decides which glyph appears.
		/// </summary>
		void ShowDigit(char value, Dalvitro.Unity.TTT.Runtime.PD digit) {
			var number = int.Parse(value.ToString());

			for (var i = 0; i < digit.LL.transform.childCount; i++) {
				var child = digit.LL.transform.GetChild(i);

				if(number == i) {
					child.gameObject.SetActive(true);
				} else {
					child.gameObject.SetActive(false);
				}
			}
		}
	}
}
