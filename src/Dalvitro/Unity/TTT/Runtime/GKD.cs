/*
 * Computes a z-axis rotation for the object held in AB. BB takes two candidate angles, one from CM
 * alone and one from ZO and CM, keeps the larger, mirrors it when LM is non-negative, and writes
 * the result to EM. CB only forwards to BB.
 */
using System ;

using Dalvitro.Unity.TTT.DTO ;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class GKD {
		private readonly IOB AB ;

		public GKD ( IOB a ) => this.AB = a ;

		public void BB ( ) {
			var a = this.EB ( this.AB.CM ) ;
			var b = this.DB ( this.AB.ZO , this.AB.CM ) ;
			var c = Mathf.Max ( a , b ) ;
			// Mirrors the angle: for example, 30 becomes 330.
			if ( this.AB.LM >= 0 ) c = 360 - c ;
			this.AB.EM = ZJ.KB ( new Vector3 ( 0 , 0 , c ) ) ;
		}

		public void CB ( ) => this.BB () ;

		private Single DB ( JXB a , Vector3 b ) {
			// For example, b.x = 0.75 passes 90 * 0.5 = 45 into UJ.CB along with 90.
			var c = UJ.CB ( Mathf.Abs ( 90 * ( b.x / 1.5f ) ) , 90 ) ;

			if ( a == JXB.BB )
				return 180 - c ;

			return c ;
		}

		private Single EB ( Vector3 a ) {
			var b = UJ.AB ( a.z ) < 4.6f ;
			var c = a.y < 3.42f ;

			var f = b && c ;

			if ( !f ) return 0 ;

			var g = 3.42f - a.y ;
			// Nonzero only inside both limits. For example, y = 3.16 gives (3.42 - 3.16) / 0.52 *
			// 80 = 40.
			return g / 0.52f * 80 ;
		}
	}
}
