/*
 * Answers a single OB call: it takes the stored QQB's LB result, sets that result's SC from the
 * stored flag, and marks LB true. MB returns its input unchanged, and NB accepts every TDD.
 */
using System;

using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class IBD : MEC {
		private readonly QQB JB ;
		private readonly bool KB ;
		private bool AB ;

		public IBD ( QQB a , bool b = true ) {
			this.JB = a ;
			this.KB = b ;
		}

		public bool LB {
			get => this.AB ;
			private set => this.AB = value ;
		}

		public Vector3 MB ( Vector3 a ) => a ;

		public bool NB ( TDD a ) => true ;

		public UQB OB ( ZBD a , TDD b , NCD c ) {
			// Set before producing the result, so LB reads true as soon as OB has been called
			// once.
			this.LB = true ;

			var result = this.JB.LB () ;
			result.SC = this.KB ;

			return result ;
		}

		public override String ToString ( ) => UXC.AB ( "One Shot" , 1 , null ) ;
	}
}
