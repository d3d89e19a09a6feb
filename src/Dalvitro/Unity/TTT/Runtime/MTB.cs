/*
 * Follows HTB's sequence with some changes. RC builds RB at x -0.569 instead of -1.182. YC arms IB
 * straight after SB.JB and waits 0.5 s only before subscribing SD and calling IB.JC. PC calls a.AQ
 * first. PD also applies an FWC of (0.13, -0.5, 0) through a.HQ and a.YP.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;
	using System.Collections;

	public sealed class MTB : ATB {
		private RSB RB;
		private PSB SB;

		public MTB( TSB a ) : base( a, null ) {
		}

		protected override void PC( FJD a ) {
			a.AQ();

			AK.AB( QD() );
		}

		protected override void QC( FJD a ) {
			RB.EB( 0.4f, new UnityEngine.Vector3( -0.569f, 3.35f, -4.034f ), global::iTween.EaseType.easeInQuad, () => PD( a ) );
		}

		protected override void RC( Action a ) {
			GD();

			DB.VL = PTB.XB;
			KB.VL = PTB.YB;
			RB = TC( new UnityEngine.Vector3( -0.569f, 3.35f, -5.75f ) );
			// UC takes RB, so RB must be built before this line.
			SB = UC( HB, DB, RB );
			AK.AB( YC() );

			a();
		}

		protected override void SC() {
			UJ.AB( SB );
			UJ.AB( RB );
		}

		private void TD() {
			RB.EB( 0.45f, new UnityEngine.Vector3( 0.6f, 3.35f, -2.0855f ) );
		}

		private IEnumerator QD() {
			yield return new UnityEngine.WaitForSeconds( 0.7f );
			BD();

			SB.IB();

			yield return new UnityEngine.WaitForSeconds( 0.5f );

			UJ.AB( SB );
			UJ.AB( RB );

			FD();
		}

		private IEnumerator YC() {
			DD();

			SB.JB();
			IB.QC();
			IB.FC.LB = -0.2f;
			IB.FC.OB = 50f;

			yield return new UnityEngine.WaitForSeconds( 0.5f );
			IB.DC += SD;
			IB.JC();
		}

		private void PD( FJD a ) {
			ES.KB.EB( a ).WB( 0f );

			a.VL = new UnityEngine.Vector3( -0.569f, 3.35f, -4.034f );
			var toVector3 = XK.LB( a.VL, new UnityEngine.Vector3( -0.569f, 2.498f, 3.5f ), 0.8f );
			a.WL.BB = toVector3;

			var force = new FWC( 0.13f, -0.5f, 0 );
			a.HQ( force );
			a.YP();

			// After the force is applied, RB moves over 0.45 to (0.6, 3.35, -2.0855).
			TD();
		}

		private void SD() {
			// SD unsubscribes before it acts, so it runs once for each arming.
			IB.DC -= SD;
			IB.RC();

			SB.KB();
		}
	}
}
