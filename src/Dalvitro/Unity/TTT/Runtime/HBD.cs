/*
 * Holds a QQB and a flag, which defaults to true, and on each HB call returns a new IBD built from
 * them.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class HBD : KEC {
		private readonly QQB FB ;
		private readonly bool GB ;

		public HBD ( QQB a , bool b = true ) {
			this.FB = a ;
			this.GB = b ;
		}

		public MEC HB ( ) => new IBD ( this.FB , this.GB ) ;
	}
}
