/*
 * Builds and animates a 3D carousel of bats. SB creates a BatCarousel object under the given
 * parent, a Spindle child, a shadow on the spindle and CNC.LB bats, each on its own angled parent.
 * SB must run before any other member, because it is what fills bats, shadow, NB and OB. PB and QB
 * start per-bat animations and hand the caller's callback to one bat only, TB turns the spindle,
 * and Dispose passes the shadow, root and bats to UJ.AB.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class JOC : IDisposable {
		/// <summary>
		/// Holds one flag per bat, read by index in CreateBats, so it needs at least CNC.LB
		/// entries.
		/// </summary>
		private readonly bool[] lockedFlags;
		private readonly QD parent;
		private IList<STC> bats;
		private QD shadow;
		private static readonly WJ carouselLayer;
		public QD NB { get; private set; }
		public QD OB { get; private set; }
		static JOC() {
			JOC.carouselLayer = BNC.GB;
		}
		public JOC(QD parent, bool[] lockedFlags) {
			this.parent = parent;
			this.lockedFlags = lockedFlags;
		}
		private static QD CreateBatParent(int index, QD spindle) {
			WM wM = new WM("BatParent" + index, spindle, null);
			wM.YL = new Vector3(1f, 1f, 1f);
			// Spreads the bats 40 degrees apart around Y: index 0 sits at 90, index 1 at 50 and
			// index 3 at −30.
			wM.XL = LK.KB(new Vector3(0f, (float)(90 - 40 * index), 0f));
			return wM;
		}
		private static IList<STC> CreateBats(QD spindle, bool[] lockedFlags) {
			List<STC> list = new List<STC>(CNC.LB);
			// Reads the spindle's current Y Euler angle on each call, so every bat sees the live
			// rotation rather than a snapshot.
			Func<float> spindleRotation = () => spindle.RL.eulerAngles.y;
			for (int i = 0; i < CNC.LB; i++) {
				QD batParent = JOC.CreateBatParent(i, spindle);
				STC item = new STC(i, lockedFlags[i], batParent, spindleRotation, JOC.carouselLayer);
				list.Add(item);
			}
			return list;
		}
		private static QD CreateShadow(QD spindle) {
			WM wM = new WM("Shadow", spindle, null);
			MeshRenderer meshRenderer = wM.IM<MeshRenderer>();
			MeshFilter meshFilter = wM.IM<MeshFilter>();
			Material material = new Material(XQ.BP.BB);
			material.mainTexture = XQ.WQ.OP.DB;
			meshRenderer.material = material;
			meshFilter.mesh = XQ.HO.DO.AB;
			wM.PL = JOC.carouselLayer;
			ZJ.VB(wM, 0f, false);
			RK.JB(wM, LLD.HLD.EB);
			KK.RB(wM, 20f);
			return wM;
		}
		public void PB(Action onComplete) {
			for (int i = 0; i < this.bats.Count; i++) {
				Action callback = i != this.bats.Count - 1 ? new Action(() => { }) : onComplete;
				this.bats[i].HB(callback);
			}
		}
		public void QB(int selectedIndex, Action onComplete) {
			// Starts after the selected bat and wraps, so the selected one is visited last: with
			// four bats and selectedIndex 1 the order is 2, 3, 0, 1, and bat 1 gets order 3 and
			// onComplete.
			int i = selectedIndex + 1;
			for (int j = 0; j < this.bats.Count; j++) {
				if (i > this.bats.Count - 1) {
					i = 0;
				}
				Action callback = j != this.bats.Count - 1 ? new Action(() => { }) : onComplete;
				this.bats[i++].IB(j, callback);
			}
			ZJ.EB(this.shadow, new float?(0f), null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(0.5f), null, null);
		}
		public void RB() {
			ZJ.EB(this.shadow, new float?(1f), null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(0.5f), null, null);
		}
		public void Dispose() {
			UJ.AB(this.shadow);
			UJ.AB(this.NB);
			BK.AB(this.bats, bat => UJ.AB(bat));
		}
		public void SB() {
			this.NB = new WM("BatCarousel", this.parent, null);
			this.NB.VL = new Vector3(0.2f, 3.2f, -2.5f);
			KK.RB(this.NB, 313.5f);
			this.OB = new WM("Spindle", this.NB, null);
			this.shadow = JOC.CreateShadow(this.OB);
			this.bats = JOC.CreateBats(this.OB, this.lockedFlags);
		}
		public void TB(float angle, float delay, Action onComplete) {
			KK.JB(this.OB, angle);
			ZJ.SB(this.OB, null, iTween.EaseType.easeOutQuad, true, iTween.LoopType.none, new float?(2f), null, null, new float?(delay), null, onComplete);
		}
	}
}
