/*
 * Stores a factory delegate that captures the constructor arguments and builds a new GBD from them
 * on every HB call, so each call returns a separate instance.
 */
using System;

using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class FBD : KEC {
		private readonly Func<MEC> DB ;

		public FBD ( float a , int b , float? c = default (float?) ) {
			this.DB = ( ) => new GBD ( a , b , c ) ;
		}

		public FBD ( float a , int b , int c , float? f = default (float?) ) {
			this.DB = ( ) => new GBD ( a , b , c , f ) ;
		}

		public MEC HB ( ) => this.DB () ;
	}
}
