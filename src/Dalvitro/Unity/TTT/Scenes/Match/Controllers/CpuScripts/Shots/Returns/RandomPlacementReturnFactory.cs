/*
 * Creates a return to a random spot. The x comes from the base GetRandomX, and depth is drawn
 * between Z0 plus 2.3 and Z1 less 0.3, signed by -EndMultiplier. Speed uses bounds 16 to 30 when
 * Offensive and 26 to 23.6 otherwise. The offensive flag isn't passed, so the base default
 * decides.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class RandomPlacementReturnFactory : ICpuReturnShotFactory {
		private readonly float power;
		private readonly Sides side;

		public RandomPlacementReturnFactory(float power, Sides side = Sides.Any) {
			this.power = power;
			this.side = side;
		}

		public ICpuReturnShot Create() {
			return new RandomPlacementReturn(this.power, this.side);
		}
	}

	public class RandomPlacementReturn : CpuReturnShotBase {
		public RandomPlacementReturn(float power, Sides side = Sides.Any)
			: base("Random Placement", power, side) { }

		protected override float OnGetSpeed(Scenario scenario) {
			return Offensive ? this.power.UnitScaleToRange(16, 30) : this.power.UnitScaleToRange(26, 23.6f);
		}

		protected override Vector3 OnGetTargetPosition(Scenario scenario) {
			float min = Z0 + 2.3f;
			float max = Z1 - 0.3f;
			return new Vector3(
				GetRandomX(),
				2.498f,
				Random.Range(min, max) * -scenario.EndMultiplier
			);
		}
	}
}
