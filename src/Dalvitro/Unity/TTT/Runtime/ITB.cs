/*
 * An ATB step whose OB holds three quoted lines. It forwards NC to c.NB, RC to AD through AK.AB,
 * and SC to UJ.AB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	using System;

	public sealed class ITB : ATB {
		public ITB( TSB a, Action b, Action d, Action e ) : base( a, b, d, e ) {
			OB = new[] { "\"Add side spin by quickly moving", "your finger to one side once you've", "hit the ball.\"" };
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
