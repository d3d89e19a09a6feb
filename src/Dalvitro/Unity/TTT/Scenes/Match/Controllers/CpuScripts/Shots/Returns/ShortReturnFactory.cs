/*
 * Builds CPU return shots that land short. The factory keeps a power and side, and each Create
 * call passes them to a new ShortReturn. That shot sets its speed from power and Offensive, and
 * its depth from power alone, signed by the scenario's end multiplier.
 */
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	[PublicAPI]
	public class ShortReturnFactory : ICpuReturnShotFactory {
		private readonly float power;
		private readonly Sides side;

		public ShortReturnFactory(float power, Sides side = Sides.Any) {
			this.power = power;
			this.side = side;
		}

		public ICpuReturnShot Create() {
			return new ShortReturn(this.power, this.side);
		}
	}

	public class ShortReturn : CpuReturnShotBase {
		public ShortReturn(
			float power,
			Sides side = Sides.Any,
			bool offensive = true,
			float? topSpinPower = null,
			float? ballBounce = null
		)
			: base("Short", power, side, offensive, topSpinPower, ballBounce) { }

		protected override float OnGetSpeed(Scenario scenario) {
			// Offensive speed runs from 16 to 26, and the defensive speed falls from 26 to 23.6 as
			// power rises.
			return Offensive ? this.power.UnitScaleToRange(16, 26) : this.power.UnitScaleToRange(26, 23.6f);
		}

		protected override Vector3 OnGetTargetPosition(Scenario scenario) {
			// Power works in reverse here: 0 lands 3 from the net and 1 lands 2 from it.
			float place = this.power.UnitScaleToRange(3, 2);
			// x comes from the base GetRandomX, which this shot does not override.
			return new Vector3(GetRandomX(), 2.498f, place * -scenario.EndMultiplier);
		}
	}
}
