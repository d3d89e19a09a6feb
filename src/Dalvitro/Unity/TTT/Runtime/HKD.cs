/*
 * Builds a KID from the offset between two HRC points, c.JB minus c.LB. It keeps that offset and
 * the value derived from its length in fields, so ToString reports the values from the latest QB
 * call.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class HKD : OU {
		private Vector3 IB ;

		private Single JB ;

		public KID QB ( Vector3 a , UND b , HRC c ) {
			this.IB = c.JB - c.LB ;
			this.JB = UJ.EB ( this.IB.magnitude , 0 , 1 ) ;

			var e = this.IB.normalized ;

			// x is twice the direction's x component. y passes JB to UJ.YB with -4 and -5, and z
			// passes it with 8.3 and 10.
			var f = new Vector3 ( e.x * 2 , UJ.YB ( this.JB , -4 , -5 ) , UJ.YB ( this.JB , 8.3f , 10 ) ) ;

			return new KID ( f , Vector3.zero , this.JB ) ;
		}

		public override String ToString ( ) {
			const String format = "{0,-11} -  Magnitude: {1:F2}   Delta: {2}" ;
			var e = new Object [] { GD.AB ( base.GetType () ) , this.JB , ZJ.MB ( this.IB , 5 , 3 ) } ;

			return XJ.BB ( format , e ) ;
		}
	}
}
