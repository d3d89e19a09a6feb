/*
 * Scripts one ATB step. RC sets DB and KB from PTB's static vectors and builds RB, then SB,
 * because UC takes RB. It then hands RD to AK.AB and calls back at once. RD arms IB and subscribes
 * SD. QC moves RB and then places the object with PD. PC hands QD to AK.AB, and QD ends by
 * releasing SB and RB and calling FD.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;
	using System.Collections;

	public sealed class HTB : ATB {
		private RSB RB;
		private PSB SB;

		public HTB( TSB a ) : base( a, null ) {
		}

		private static void PD( QD a ) {
			ES.KB.EB( a ).WB( 0f );

			a.VL = new UnityEngine.Vector3( -0.569f, 3.35f, -4.034f );
			// The start point matches the point QC moves RB to. The target's x of 2 differs from
			// MTB's -0.569.
			var toVector3 = XK.LB( a.VL, new UnityEngine.Vector3( 2, 2.498f, 3.5f ), 0.8f );
			a.WL.BB = toVector3;
		}

		protected override void PC( FJD a ) {
			AK.AB( QD() );
		}

		protected override void QC( FJD a ) {
			RB.EB( 0.4f, new UnityEngine.Vector3( -0.569f, 3.35f, -4.034f ), global::iTween.EaseType.easeInQuad, () => PD( a ) );
		}

		protected override void RC( Action a ) {
			GD();

			DB.VL = PTB.XB;
			KB.VL = PTB.YB;
			RB = TC( new UnityEngine.Vector3( -1.182f, 3.35f, -5.75f ) );
			SB = UC( HB, DB, RB );

			DD();

			AK.AB( RD() );

			a();
		}

		protected override void SC() {
			UJ.AB( SB );
			UJ.AB( RB );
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

		private IEnumerator RD() {
			yield return new UnityEngine.WaitForSeconds( 0.2f );
			SB.JB();

			yield return new UnityEngine.WaitForSeconds( 0.6f );

			IB.QC();
			IB.FC.LB = -0.2f;
			IB.FC.OB = 50f;
			IB.DC += SD;
			IB.JC();
		}

		private void SD() {
			// SD removes itself first, so it runs once for each time IB.JC is armed.
			IB.DC -= SD;
			IB.RC();

			SB.KB();
		}
	}
}
