/*
 * Plays a scripted throw demonstration. RC sets up a pointer and its target and starts a
 * coroutine. The coroutine throws a demo piece from side −1, clears it, throws again from side 1
 * and clears that one, calling DD, BD and FD along the way. SC disposes the pointer, its target
 * and whichever demo piece the field still holds.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RUB : ATB
	{
		private IJD demoPiece;

		private RSB pointerTarget;

		private PSB pointer;

		public RUB(TSB a) : base(a, (Action)null)
		{
		}

		/// <summary>
		/// WL.BB is taken from XK.LB between (side, 4.2, −5) and (side, 2.498, −2.5) at 0.23. The
		/// spin's second and third components are scaled by the integer GK.RB returns for side.
		/// </summary>
		private static void LaunchPiece(global::Dalvitro.Unity.TTT.Runtime.FJD piece, float side)
		{
			global::Dalvitro.Unity.TTT.Runtime.ES.KB.EB(piece).WB(0f);
			piece.GQ(0.48f);
			piece.WL.CB = false;
			piece.WL.BB = global::Dalvitro.Unity.TTT.Runtime.XK.LB(new global::UnityEngine.Vector3(side, 4.2f, -5f), new global::UnityEngine.Vector3(side, 2.498f, -2.5f), 0.23f);
			int direction = global::Dalvitro.Unity.TTT.Runtime.GK.RB(side);
			global::Dalvitro.Unity.TTT.Runtime.FWC spin = new global::Dalvitro.Unity.TTT.Runtime.FWC(0.1f, 0.4f * direction, 0.5f * direction);
			piece.HQ(spin);
		}

		protected override void PC(global::Dalvitro.Unity.TTT.Runtime.FJD a)
		{
			base.PC(a);
			a.AQ();
		}

		protected override void QC(global::Dalvitro.Unity.TTT.Runtime.FJD a)
		{
			base.QC(a);
			a.YP();
		}

		/// <summary>
		/// The callback runs straight after the coroutine is started, so setup reports completion
		/// while the demo is still playing.
		/// </summary>
		protected override void RC(Action a)
		{
			this.GD();
			this.DB.VL = global::Dalvitro.Unity.TTT.Runtime.PTB.XB;
			this.KB.VL = global::Dalvitro.Unity.TTT.Runtime.PTB.YB;
			this.pointerTarget = ATB.TC(new global::UnityEngine.Vector3(0f, 3.35f, -6.215f));
			this.pointer = ATB.UC(this.HB, this.DB, this.pointerTarget);
			global::Dalvitro.Unity.TTT.Runtime.AK.AB(this.PlayDemo());
			a();
		}

		protected override void SC()
		{
			global::Dalvitro.Unity.TTT.Runtime.UJ.AB(this.pointer);
			global::Dalvitro.Unity.TTT.Runtime.UJ.AB(this.pointerTarget);
			global::Dalvitro.Unity.TTT.Runtime.UJ.AB(this.demoPiece);
		}

		private IEnumerator PlayDemo()
		{
			this.DD();
			yield return ((global::Dalvitro.Unity.TTT.Runtime.AK.AB(this.DemonstrateThrow(-1f))));
			yield return ((global::Dalvitro.Unity.TTT.Runtime.AK.AB(this.ClearThrow())));
			yield return ((global::Dalvitro.Unity.TTT.Runtime.AK.AB(this.DemonstrateThrow(1f))));
			// BD fires after the second throw has been launched but before that piece is cleared.
			this.BD();
			yield return ((global::Dalvitro.Unity.TTT.Runtime.AK.AB(this.ClearThrow())));
			this.FD();
		}

		private IEnumerator DemonstrateThrow(float side)
		{
			this.pointerTarget.CB = new UnityEngine.Vector3(side, 3.35f, -6.215f);
			this.pointer.JB();
			this.demoPiece = new global::Dalvitro.Unity.TTT.Runtime.IJD(global::Dalvitro.Unity.TTT.Runtime.IJD.GJD.AB, null, default(int?), new global::UnityEngine.Vector3?(new global::UnityEngine.Vector3(side, 3.5f, -5f)), false, new float?(8f), false);
			global::Dalvitro.Unity.TTT.Runtime.ZJ.VB(this.demoPiece, 0.35f, false);
			// WL.CB is true while the piece waits for the pointer's GB coroutine. It is turned
			// off, with an upward WL.BB of 4.6, once that coroutine finishes.
			this.demoPiece.WL.CB = true;
			this.demoPiece.LM(0f);
			yield return ((new global::UnityEngine.WaitForSeconds(0.6f)));
			global::Dalvitro.Unity.TTT.Runtime.ZJ.VB(this.demoPiece, 1f, false);
			yield return ((global::Dalvitro.Unity.TTT.Runtime.AK.AB(this.pointer.GB())));
			this.demoPiece.WL.CB = false;
			this.demoPiece.WL.BB = new global::UnityEngine.Vector3(0f, 4.6f, 0f);
			yield return ((new global::UnityEngine.WaitForSeconds(0.65f)));
			this.pointerTarget.EB(0.55f, new global::UnityEngine.Vector3(side, 3.35f, -2.8f), global::iTween.EaseType.linear, null);
			yield return ((new global::UnityEngine.WaitForSeconds(0.3f)));
			global::Dalvitro.Unity.TTT.Runtime.RUB.LaunchPiece(this.demoPiece, side);
			yield return ((new global::UnityEngine.WaitForSeconds(0.22f)));
			// The target then moves to x = side − 1.5·GK.RB(side) at z −2 over 0.4 s with
			// ease-out, after which the coroutine waits one more second.
			this.pointerTarget.EB(0.4f, new global::UnityEngine.Vector3(side - 1.5f * (global::Dalvitro.Unity.TTT.Runtime.GK.RB(side)), 3.35f, -2f), global::iTween.EaseType.easeOutQuad, null);
			yield return ((new global::UnityEngine.WaitForSeconds(1f)));
		}

		private IEnumerator ClearThrow()
		{
			this.pointer.IB();
			yield return ((new global::UnityEngine.WaitForSeconds(0.3f)));
			// The piece goes to ATB.VC 0.3 s after IB on the pointer. The field keeps the
			// reference until the next DemonstrateThrow assigns a new piece.
			global::Dalvitro.Unity.TTT.Runtime.ATB.VC(this.demoPiece);
			yield return ((new global::UnityEngine.WaitForSeconds(0.8f)));
		}
	}
}
