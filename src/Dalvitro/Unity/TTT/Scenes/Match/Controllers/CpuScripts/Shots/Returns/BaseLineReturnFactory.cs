/*
 * Produces the baseline return. The factory keeps power, side, the offensive flag and a scaled top
 * spin, and each Create builds a fresh BaseLineReturn from them. The shot gets its speed from
 * power through UnitScaleToRange, with bounds chosen by Offensive. It aims just short of Z1, and
 * its x comes from GetRandomX, so subclasses can move the target sideways.
 */
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	[PublicAPI]
	public class BaseLineReturnFactory : ICpuReturnShotFactory {
		private readonly bool offensive;
		private readonly float power;
		private readonly Sides side;
		private readonly float? topSpinPower;

		public BaseLineReturnFactory(
			float power,
			Sides side = Sides.Any,
			bool offensive = true,
			float? topSpinPower = null
		) {
			this.power = power;
			this.side = side;
			this.offensive = offensive;
			// Null top spin is treated as 0, then scaled with bounds 0 and 0.5.
			this.topSpinPower = (topSpinPower ?? 0).UnitScaleToRange(0, 0.5f);
		}

		public ICpuReturnShot Create() {
			return new BaseLineReturn(this.power, this.side, this.offensive, this.topSpinPower);
		}
	}

	public class BaseLineReturn : CpuReturnShotBase {
		public BaseLineReturn(
			float power,
			Sides side = Sides.Any,
			bool offensive = true,
			float? topSpinPower = null
		)
			: this("Base Line", power, side, offensive, topSpinPower) { }

		/// <summary>
		/// Lets subclasses such as BaseLineCornerReturn pass their own name while keeping this
		/// speed and target logic.
		/// </summary>
		protected BaseLineReturn(
			string name,
			float power,
			Sides side = Sides.Any,
			bool offensive = true,
			float? topSpinPower = null
		)
			: base(name, power, side, offensive, topSpinPower) { }

		protected override float OnGetSpeed(Scenario scenario) {
			// The defensive bounds run downward, 26 then 23.6, unlike the offensive 10 to 30.
			return Offensive ? this.power.UnitScaleToRange(10, 30) : this.power.UnitScaleToRange(26, 23.6f);
		}

		protected override Vector3 OnGetTargetPosition(Scenario scenario) {
			// Depth is Z1 less 0.1, with its sign set by -EndMultiplier.
			return new Vector3(GetRandomX(), 2.498f, (Z1 - 0.1f) * -scenario.EndMultiplier);
		}
	}
}
