/*
 * Returns true only when b is at least 2.498 and one of two mirrored UJ.BB checks holds: a against
 * -2 and -0.6 with c against 2.65 and 4.5, or a against 0.6 and 2 with c against -4.5 and -2.65.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class NFD : KDD {
		protected override Boolean BB ( Single a , Single b , Single c ) {
			var result = UJ.BB ( a , -2 , -0.6f ) && UJ.BB ( c , 2.65f , 4.5f ) ;

			var result2 = UJ.BB ( a , 0.6f , 2 ) && UJ.BB ( c , -4.5f , -2.65f ) ;

			var result3 = b >= 2.498f ;

			return result && result3 || result2 && result3 ;
		}
	}
}
