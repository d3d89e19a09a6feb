/*
 * Wraps a ZUB built with SH, which asks OZ for lessons wired to TH and KH. KE passes DB.TC to
 * AK.AB. In its callback, KE disposes this object and then runs b. When SU.BB.SB is set, b first
 * waits through an MC chain of 1.8 with SU.BB.AC.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;

	public sealed class RTB : QSB<ZUB>, DCB, IDisposable {
		private readonly Action<Single> CB;

		public RTB( UW a, Action<Single> b ) {
			CB = b;
			DB = new ZUB( a, SH );
		}

		public void KE( ORC a, Action b ) {
			AK.AB( DB.TC( a, () => {
				Dispose();

				if( SU.BB.SB ) {
					MC.CB( 1.8f ).GB( SU.BB.AC ).GB( b ).FB();
				} else {
					b();
				}
			} ) );
		}

		public void LE() {
			LHB.EB( this );

			if( JPB.XB.KB ) {
				DB.ZC();
			}

			DB.NC();
		}

		public void ME( Action a ) {
			MC.EB( DB.EC ).HB( 0.1f ).GB( a ).FB();
		}

		public EVD JE() {
			return null;
		}

		public void OE( Action a ) {
			a();
		}

		protected override void IF() {
			if( JPB.XB.KB ) {
				DB.ZC();
			}

			DB.UC();
		}

		private void TH() {
			BD.YC.HB();
			DB.VC();
			// Passes 0.7 to the Action<Single> given to the constructor.
			CB( 0.7f );
		}

		private HW SH() {
			return OD.DB<OZ>().CreateLessons( TH, KH );
		}
	}
}
