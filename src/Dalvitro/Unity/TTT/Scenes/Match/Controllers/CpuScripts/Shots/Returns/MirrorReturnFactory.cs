using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class MirrorReturnFactory : ICpuReturnShotFactory {
		private readonly float power;
		private readonly float topSpinPower;

		public MirrorReturnFactory(float power, float? topSpinPower = null) {
			this.power = power;
			// With no spin given, the spin is 0, not null.
			this.topSpinPower = (topSpinPower ?? 0).UnitScaleToRange(0, 0.5f);
		}

		public ICpuReturnShot Create() {
			return new MirrorReturn(this.power, true, this.topSpinPower);
		}
	}

	/// <summary>
	///     Always mirrors the ball through the center of the net. So if the ball crosses the net at 0.5, the CPU
	///     will automaticallyy returns at 0.5 as well.
	/// </summary>
	public class MirrorReturn : CpuReturnShotBase {
		public MirrorReturn(float power, bool offensive = true, float? topSpinPower = null)
			: base("Mirror", power, Sides.Any, offensive, topSpinPower) { }

		/// <summary>
		/// Offensive speed runs from 14 at power 0 to 30 at power 1; the defensive range falls from
		/// 26 to 23.6 as power rises.
		/// </summary>
		protected override float OnGetSpeed(Scenario scenario) {
			return Offensive ? this.power.UnitScaleToRange(14, 30) : this.power.UnitScaleToRange(26, 23.6f);
		}

		protected override Vector3 OnGetTargetPosition(Scenario scenario) {
			return new Vector3(
				scenario.BallBouncePos.x.SwapSign(),
				2.498f,
				scenario.BallBouncePos.z.Abs() * 0.8f * -scenario.EndMultiplier
			);
		}
	}
}
