/*
 * Holds the settings for a stun return and builds a new StunReturn on each Create call. Every shot
 * therefore rolls its own length between minLength and maxLength.
 */
using Dalvitro.Unity.Design;
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
		[PublicAPI ]
		public class StunReturnFactory : ICpuReturnShotFactory {
		private readonly float  maxLength;
			private readonly float  minLength;
			private readonly float  power;
			private readonly Sides  side;
			private readonly float? ballBounce;

			/// <summary>
			/// Side defaults to Any and ballBounce to null.
			/// </summary>
			public StunReturnFactory(float power, float minLength, float maxLength, Sides side = Sides.Any, float? ballBounce = null) {
			this.power = power;
			this.minLength = minLength;
			this.maxLength = maxLength;
			this.side = side;
			this.ballBounce = ballBounce;
		}

		public ICpuReturnShot Create() => new StunReturn(power, minLength, maxLength, side, ballBounce);

	}
}
