/*
 * An ATB step shaped like ITB, with three quoted lines in OB. HTB and MTB read its static XB and
 * YB into DB.VL and KB.VL.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;
	using UnityEngine;

	public sealed class PTB : ATB {
		public static readonly Vector3 XB;
		public static readonly Vector3 YB;

		/// <summary>
		/// Copied once from YED before the first use of PTB.
		/// </summary>
		static PTB() {
			XB = YED.DB;
			YB = YED.EB;
		}

		public PTB( TSB a, Action b, Action d, Action e ) : base( a, b, d, e ) {
			OB = new[] { "\"Place your finger near the bottom of the", "screen and swipe in the direction", "you want the ball to go to.\"" };
		}

		protected override void NC( Action a ) {
			c.NB( a );
		}

		protected override void RC( Action a ) {
			AK.AB( AD( a ) );
		}

		protected override void SC() {
			UJ.AB( c );
		}
	}
}
