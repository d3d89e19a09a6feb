/*
 * Runs a sign-up greeting step. RC sets JPB.XB.PB and hands YC to AK.AB. YC gets a QB and
 * subscribes WD to UB.OB and UD to UB.NB. It seeds UB from JPB.VB settings, then shows a dialog
 * with a pulsing PlayerLabel and calls back. UD stores its string in TB.OB, releases UB and calls
 * NB.MB with FD as the callback.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;
	using System.Collections;

	public sealed class OTB : ATB {
		private readonly UW TB;
		private VTB NB;
		private QB UB;
		private VD VB;
		private Boolean WB;

		public OTB( UW a, TSB b ) : base( b, null ) {
			TB = a;
		}

		private IEnumerator YC( Action a ) {
			UB = Dalvitro.Unity.TTT.Runtime.OD.DB<QB>();
			UB.OB += WD;
			UB.NB += UD;
			UB.RB( JPB.VB.UB, JPB.VB.AB, JPB.VB.CB, JPB.VB.BB, !JPB.VB.TB );

			var dialog = new WTB(
				16,
				8,
				FB,
				new[] { "\"I'm Wiff Waff - your training robot.", "Sign up and we'll get started!\"" },
				"Hello there!"
			);
			NB = new VTB( dialog, FB );

			VB = Dalvitro.Unity.TTT.Runtime.VD.LR(
				"PlayerLabel",
				JPB.VB.UB,
				XQ.AO.WB( 0.5f, FNB.AB ),
				UnityEngine.Color.white,
				NB.KB,
				UG.CB( new UG( dialog.MB, 166f ) ),
				0f,
				null,
				UnityEngine.TextAnchor.UpperCenter,
				UnityEngine.TextAlignment.Center,
				10f,
				1f
			);
			// VD is attached to VB through JI.JB.
			JI.JB( VB, VD );

			NB.LB( 0.4f, new QG( WNF.OB, OG.BB( OG.BB( 20f ) ) ), MG.CB( new MG( 310f, 20f ) ), 0.1f );
			yield return new UnityEngine.WaitForSeconds( 0.8f );

			ZJ.EB( VB, 0.4f, null, global::iTween.EaseType.linear, null, true, global::iTween.LoopType.pingPong, null, 0.5f, null, null );

			UB.SB( 0 );
			a();
		}

		private void UD( String a ) {
			TB.OB = a;

			UB.QB();
			// With UB cleared, any later VD call returns at once.
			UB = null;
			NB.MB( 0.4f, 0f, null, -WG.BB( WG.BB( 200f ) ), global::iTween.EaseType.easeInQuad, FD );
		}

		private void VD() {
			if( UB == null ) {
				return;
			}
			UB.SB( 0f );
			// WB limits the clearing below to the first VD call. Later calls only reach UB.SB(0f).
			if( WB ) {
				return;
			}
			UB.TB( String.Empty );
			WB = true;
			VB.PR = String.Empty;
		}

		private void WD( String a ) {
			if( a != JPB.VB.UB ) {
				ZJ.XB( VB, true );
				ZJ.VB( VB, 1f, false );
			}
			VB.PR = a;
			// For example, if JPB.VB.CB is 3, "ab" (length 2) gets XJ.FB(182, 18, 0, 255), while
			// "abc" gets white.
			VB.NR = VB.PR.Length < JPB.VB.CB ? XJ.FB( 182, 18, 0, 255 ) : UnityEngine.Color.white;
		}

		protected override void RC( Action a ) {
			JPB.XB.PB = true;
			AK.AB( YC( a ) );
		}

		protected override void SC() {
			UJ.AB( NB );
		}
	}
}
