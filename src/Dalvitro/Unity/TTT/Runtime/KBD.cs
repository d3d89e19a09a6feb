/*
 * Counts OB calls in DB.
 */
using System;

using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class KBD : ZXC , MEC {
		private int DB ;
		private bool AB ;

		public bool LB {
			get => this.AB ;
			private set => this.AB = value ;
		}

		public Vector3 MB ( Vector3 a ) => a ;

		public bool NB ( TDD a ) => true ;

		public UQB OB ( ZBD a , TDD b , NCD c ) {
			// DB is incremented before the comparison. The first call sees 1 and returns a.PB().
			// The second call sees 2, sets LB, and returns a.NB(). Later calls exceed 2 and fall
			// back to a.PB().
			if ( ( this.DB = this.DB + 1 ) == 2 ) {
				this.LB = true ;
				return a.NB () ;
			}

			return a.PB () ;
		}

		public HYC PB ( ECD a ) => a.QB () ;

		public override String ToString ( ) => UXC.AB ( "Fifth Ball Attack" , 1 , null ) ;
	}
}
