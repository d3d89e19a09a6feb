/*
 * Builds and animates a dialog. The constructor creates root BB, named "Dialog", from a.RB and
 * a.OB. OB then fills a "Content" node with an optional title, one label per text line, up to two
 * YTB items and an optional demo finger. LB tweens the dialog in. NB runs MB and then disposes the
 * dialog.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;
	using System.Collections.Generic;
	using iTween = global::iTween;
	using UnityEngine;

	public sealed partial class VTB : IDisposable {
		private readonly MSB AB;
		private readonly EZB BB;
		/// <summary>
		/// CB is set only when a.NB asks for a title, and otherwise stays null.
		/// </summary>
		private VD CB;
		private KI DB;
		/// <summary>
		/// Cached to PB on the first LB, so every later show passes the same delegate.
		/// </summary>
		private static Action EB;
		private static Action FB;

		public VTB( WTB a, MSB b ) {
			AB = b;

			BB = EZB.ZS( new QG( WNF.OB, OG.BB( OG.BB( 90f ) ) ), a.RB, a.OB, null, "Dialog" );
			OB( a );
		}

		private static void GB( QD a, YTB b ) {
			b.CB.LM( 0 );

			b.CB.UL = a;
			b.CB.QL = QG.LB( b.BB );
			b.CB.BM = 3;
			JI.JB( b.CB, () => {
				ES.MB.JE().WB( 0 );

				b.AB();
			} );
		}

		private static void HB( QD a, XTB b ) {
			YL.LR( b.BB, b.CB, null, "Graphic Demo Finger", b.AB, null, b.DB, a, 1f, default( YM ), b.EB );
		}

		private static void IB( QD a, IEnumerable<ZTB> b ) {
			var index = 0;
			foreach( var line in b ) {
				// Labels are named Line0, Line1 and so on in enumeration order, because index is
				// read before it increments.
				VD.LR( "Line" + index++, line.DB, line.AB(), null, a, line.CB, 3f, null, UnityEngine.TextAnchor.UpperCenter, UnityEngine.TextAlignment.Center, line.BB, 0.8f );
			}
		}

		private static VD JB( QD a, AUB b ) {
			return VD.LR( "Title", b.BB, XQ.AO.IB( 0.4f, FNB.AB ), null, a, b.AB, 3f, null, UnityEngine.TextAnchor.UpperCenter, UnityEngine.TextAlignment.Center, 20f, 1f );
		}

		public KI KB {
			get {
				return DB;
			}
			private set {
				DB = value;
			}
		}

		public void LB( Single a, QG b, QG d, Single e = 0, iTween.EaseType f = iTween.EaseType.easeOutQuad, Action g = null ) {
			// RK.LB before the tween and RK.PB in its completion bracket the animation. g runs
			// after RK.PB.
			RK.LB( KB, true );
			BB.VL = QG.LB( b );
			JI.QB( BB, e, f, null, null, a, d.BB, d.CB, null, iTween.LoopType.none, () => {
				RK.PB( KB, true );
				HG.BB( g );
			}, EB ?? ( EB = PB ) );
		}

		public void NB( Action a ) {
			MB( 0.4f, 0f, null, WNF.NB, iTween.EaseType.easeInQuad, () => {
				Dispose();

				HG.BB( a );
			} );
		}

		public void Dispose() {
			// Dispose calls AB.IB and AB.JB before releasing the title and the root.
			AB.IB();
			AB.JB();
			UJ.AB( CB );
			UJ.AB( BB );
		}

		private void OB( WTB a ) {
			KB = new KI( "Content", null, null, BB );
			if( a.NB ) {
				CB = JB( KB, a.QB );
			}

			IB( KB, a.PB );

			if( a.LB != null ) {
				GB( KB, a.LB );
			}

			if( a.KB != null ) {
				GB( KB, a.KB );
			}

			if( a.SB == null ) {
				return;
			}

			HB( KB, a.SB );
		}

		private static void PB() {
			ES.MB.GD().WB( 0 );
		}

		private static void QB() {
			ES.MB.FD().WB( 0 );
		}
	}
}
