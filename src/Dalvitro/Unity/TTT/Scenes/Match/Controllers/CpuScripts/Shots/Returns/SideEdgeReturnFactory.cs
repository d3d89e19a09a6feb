/*
 * Creates a spinless return aimed at the table's side edge, with x drawn from 2.2 to 2.4 in
 * magnitude on the side GetForSides selects. The factory sets a minimum depth of 2.7 only for
 * offensive shots; otherwise zMin stays null and the shot falls back to Z0. Depth is drawn between
 * that minimum and Z1 less 0.2.
 */
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	[PublicAPI]
	public class SideEdgeReturnFactory : ICpuReturnShotFactory {
		private readonly bool offensive;
		private readonly float power;
		private readonly Sides side;
		private readonly float? topSpinPower;
		private readonly float? zMin;

		public SideEdgeReturnFactory(
			float power,
			Sides side = Sides.Any,
			bool offensive = true,
			float? topSpinPower = null
		) {
			this.power = power;
			this.side = side;
			this.offensive = offensive;
			this.topSpinPower = (topSpinPower ?? 0).UnitScaleToRange(0, 0.8f);
			if (offensive) {
				this.zMin = 2.7f;
			}
		}

		public ICpuReturnShot Create() {
			return new SideEdgeReturn(this.power, this.side, this.offensive, this.topSpinPower, this.zMin);
		}
	}

	public partial class SideEdgeReturn : CpuReturnShotBase {
		private readonly float zMin;

		public SideEdgeReturn(float power, Sides side, bool offensive, float? topSpinPower, float? zMin)
			: base("Side Edge", power, side, offensive, topSpinPower) {
			this.zMin = zMin ?? Z0;
		}

		protected override float GetRandomX() {
			return GetForSides(
				() => Random.Range(-2.4f, -2.2f),
				() => Random.Range(2.2f, 2.4f)
			);
		}

		protected override float OnGetSpeed(Scenario scenario) {
			// Speed uses bounds 16 and 50 whatever the offensive flag.
			return this.power.UnitScaleToRange(16, 50);
		}

		protected override IBallSpinner OnGetSpin(Scenario scenario, Vector3 targetPos) {
			return new NullBallSpinner();
		}

		protected override Vector3 OnGetTargetPosition(Scenario scenario) {
			float x = GetRandomX();
			float min = this.zMin;
			float max = Z1 - 0.2f;
			// A target on the ball's own side raises the minimum to 3.5, overriding zMin. For
			// example, ball x -1 and target x -2.3 share a sign, so depth is drawn from 3.5 up to
			// Z1 less 0.2.
			if (x.Sign() == scenario.BallPos.x.Sign()) {
				min = 3.5f;
			}

			return new Vector3(
				x,
				2.498f,
				Random.Range(min, max) * -scenario.EndMultiplier
			);
		}
	}
}
