/*
 * Makes a cautious return. Power sets the speed with bounds 12 and 24, x is the base random x
 * passed through Collar with -1.5 and 1.5, and depth is drawn between 2 and one unit short of Z1.
 * No top spin or offensive flag is passed, so the base defaults apply.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class ConservativeReturnFactory : ICpuReturnShotFactory {
		private readonly float power;
		private readonly Sides side;

		public ConservativeReturnFactory(float power, Sides side = Sides.Any) {
			this.power = power;
			this.side = side;
		}

		public ICpuReturnShot Create() {
			return new ConservativeReturn(this.power, this.side);
		}
	}

	public class ConservativeReturn : CpuReturnShotBase {
		public ConservativeReturn(float power, Sides side = Sides.Any)
			: base("Conservative", power, side) { }

		protected override float GetRandomX() {
			return base.GetRandomX().Collar(-1.5f, 1.5f);
		}

		protected override float OnGetSpeed(Scenario scenario) {
			return this.power.UnitScaleToRange(12, 24);
		}

		protected override Vector3 OnGetTargetPosition(Scenario scenario) {
			// Float Random.Range includes both ends; if Z1 were 7, depth would fall between 2 and
			// 6 before its sign is set.
			float min = 2f;
			float max = Z1 - 1f;
			return new Vector3(
				GetRandomX(),
				2.498f,
				Random.Range(min, max) * -scenario.EndMultiplier
			);
		}
	}
}
