/*
 * Builds a robot model under a given parent, assigns materials to its named sub-parts, and rotates
 * its head and jaw nodes. The constructor flags decide whether the base and tray parts and the
 * tutorial text node are hidden. ZB assigns the jaw and the head node that LD, MD, AC and the jaw
 * methods use, so it has to run before them. The jawOpen flag pairs OpenJaw with JD so that each
 * acts only when the jaw state actually changes.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class VRC : URC {
		private readonly bool showBase;
		private readonly bool showTutorialText;

		/// <summary>
		/// By default the base is shown and the tutorial text is hidden; factor is passed on to the
		/// base constructor unchanged.
		/// </summary>
		public VRC(CTB owner, bool showBase = true, float? factor = null, bool showTutorialText = false) : base(owner, factor) {
			this.showBase = showBase;
			this.showTutorialText = showTutorialText;
		}

		private SM robotMaterial;
		private QD jaw;
		/// <summary>
		/// Starts false, is set true by OpenJaw and false by JD, so a repeated call to either one
		/// does nothing.
		/// </summary>
		private bool jawOpen;
		private SM baseMaterial;
		private SM trayMaterial;
		private QD tutorialText;

		public Vector3 get_HD() => JB.VL;

		public void set_HD(Vector3 value) {
			JB.VL = value;
		}

		public QD get_ID() => tutorialText;

		private void set_ID(QD value) {
			tutorialText = value;
		}

		public void JD(float duration = 0.3f) {
			if (!jawOpen) {
				return;
			}

			jawOpen = false;
			// The first branch sends the target 0 straight to KK.IB; the second gives the same
			// target to SB with a linear ease over the given duration, 0.3 by default.
			if (GK.MB(duration, 0f, 5)) {
				KK.IB(jaw, 0f);
			} else {
				jaw.SB(default(float?), iTween.EaseType.linear, true, iTween.LoopType.none, duration, default(string), 0f, default(float?), default(float?), default(Action));
			}
		}

		public void KD(VL value) {
			RK.JB(JB, value);
		}

		public override void ZB(QD parent) {
			// The model sits 2.498 units up, turned 180 degrees about the Y axis.
			JB = XQ.SO.OO.NO.DB.BB(new Vector3(0f, 2.498f, 0f), LK.KB(new Vector3(0f, 180f, 0f)), default(float?), default(WJ), "Robot", parent, default(Vector3?), false);
			GB = RK.HB(JB, "ROBOT_MAN_ADV/HEAD_ADV");
			jaw = RK.HB(JB, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_JAW_ADV");
			JB.ML.HB(0f);
			ApplyMaterials();
			EB = XQ.YO.FB.BB();
			IB = new TSC(new Vector3(0f, 3.286f, 4.909f), new Vector3(0f, 3.589f, 4.909f), GB.VL, FB);
			// ApplyMaterials skips these same four parts when showBase is false, so baseMaterial
			// and trayMaterial stay unassigned.
			if (!showBase) {
				RK.HB(JB, "BASE_AND_BALLS_ADV").JM(0f);
				RK.HB(JB, "MESH_AND_NET1_ADV").JM(0f);
				RK.HB(JB, "MESH_AND_NET_OUTER_ADV").JM(0f);
				RK.HB(JB, "TRAY_OUTER_ADV").JM(0f);
			}

			// When the text is not shown it gets JM(0f) and is never stored, so get_ID returns
			// null.
			if (showTutorialText) {
				set_ID(RK.HB(JB, "TXT_schoolTutorial"));
			} else {
				RK.HB(JB, "TXT_schoolTutorial").JM(0f);
			}
		}

		public void LD(float duration, float angle, float delay = 0f) {
			GB.XB(false);
			// Only when both delay and duration pass the check is the angle applied through KK.IB;
			// otherwise it goes to SB in the seventh argument slot, with an easeInOutQuad ease.
			if (GK.MB(delay, 0f, 5) && GK.MB(duration, 0f, 5)) {
				KK.IB(GB, angle);
			} else {
				GB.SB(delay, iTween.EaseType.easeInOutQuad, default(bool?), iTween.LoopType.none, duration, default(string), angle, default(float?), default(float?), default(Action));
			}
		}

		public void MD(float duration, float angle, float delay = 0f) {
			GB.XB(false);
			// Same as LD, but the angle goes through KK.JB or into SB's eighth argument slot.
			if (GK.MB(delay, 0f, 5) && GK.MB(duration, 0f, 5)) {
				KK.JB(GB, angle);
			} else {
				GB.SB(delay, iTween.EaseType.easeInOutQuad, default(bool?), iTween.LoopType.none, duration, default(string), default(float?), angle, default(float?), default(Action));
			}
		}

		protected override void AC() {
			// The angle is scaled by 18, so an IB.get_RB() of 0.5 gives 9 degrees, which is
			// combined with the head's current Euler angles.
			float angle = 18f * IB.get_RB();
			GB.RL = LK.KB(LK.HB(GB.RL.eulerAngles, angle));
			OpenJaw();
		}

		protected override void BC() {
			UJ.AB(baseMaterial);
			UJ.AB(trayMaterial);
			UJ.AB(robotMaterial);
		}

		protected override void CC() {
			base.CC();
			// Runs after the base cleanup and uses the default 0.3-second close.
			JD();
		}

		private void ApplyMaterials() {
			if (showBase) {
				baseMaterial = new TM(XQ.BP.AB, XQ.WQ.FQ.DQ.RB, default(string)).RB();
				trayMaterial = new TM(XQ.BP.LB, XQ.WQ.FQ.DQ.RB, default(string)).RB();
				RK.DB(JB, baseMaterial, "BASE_AND_BALLS_ADV");
				RK.DB(JB, baseMaterial, "MESH_AND_NET1_ADV");
				RK.DB(JB, baseMaterial, "MESH_AND_NET_OUTER_ADV");
				RK.DB(JB, trayMaterial, "TRAY_OUTER_ADV");
			}

			// Created whether or not the base is shown, and assigned to all 17 robot sub-paths
			// below.
			robotMaterial = new TM(XQ.BP.LB, XQ.WQ.FQ.DQ.QB, default(string)).RB();
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/ARM_L_ADV/arm_L_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/ARM_L_ADV/pauldron_L_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/ARM_L_ADV/sleeve_L_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/ARM_R_ADV/arm_R_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/ARM_R_ADV/pauldron_R_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/ARM_R_ADV/sleeve_R_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/body_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/collar_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/HEAD_ADV/jawJointL_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/HEAD_ADV/jawJointR_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_JAW_ADV/jawMain_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_NECK_PIPE/neck_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_NECK_PIPE/neck_inner_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_UPPER_HEAD/eyeL_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_UPPER_HEAD/eyeR_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_UPPER_HEAD/head_ADV");
			RK.DB(JB, robotMaterial, "ROBOT_MAN_ADV/HEAD_ADV/ROTATE_UPPER_HEAD/head_inner_ADV");
		}

		private void OpenJaw() {
			if (jawOpen) {
				return;
			}

			jawOpen = true;
			// The target 335 goes in the same argument slot where JD later passes 0, so JD undoes
			// this call.
			jaw.SB(default(float?), iTween.EaseType.linear, default(bool?), iTween.LoopType.none, 0.3f, default(string), 335f, default(float?), default(float?), default(Action));
		}
	}
}
