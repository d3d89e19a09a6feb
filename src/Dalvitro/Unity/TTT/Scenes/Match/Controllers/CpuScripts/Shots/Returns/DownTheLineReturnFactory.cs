/*
 * Creates a return that keeps the bounce point's x instead of a random one and lands half a unit
 * short of Z1. The factory always marks the shot offensive and scales top spin with bounds 0 and
 * 0.8. Side is fixed to Any because GetRandomX is never consulted.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class DownTheLineReturnFactory : ICpuReturnShotFactory {
		private readonly float power;
		private readonly float? topSpinPower;

		public DownTheLineReturnFactory(float power, float? topSpinPower = null) {
			this.power = power;
			this.topSpinPower = (topSpinPower ?? 0).UnitScaleToRange(0, 0.8f);
		}

		public ICpuReturnShot Create() {
			return new DownTheLineReturn(this.power, true, this.topSpinPower);
		}
	}

	public class DownTheLineReturn : CpuReturnShotBase {
		public DownTheLineReturn(float power, bool offensive = true, float? topSpinPower = null)
			: base("Down the Line", power, Sides.Any, offensive, topSpinPower) { }

		protected override float OnGetSpeed(Scenario scenario) {
			// Offensive speed uses bounds 14 to 30; the defensive bounds run downward from 26 to
			// 23.6.
			return Offensive ? this.power.UnitScaleToRange(14, 30) : this.power.UnitScaleToRange(26, 23.6f);
		}

		protected override Vector3 OnGetTargetPosition(Scenario scenario) {
			float z = (Z1 - 0.5f) * -scenario.EndMultiplier;
			return new Vector3(scenario.BallBouncePos.x, 2.498f, z);
		}
	}
}
