/*
 * Builds baseline returns aimed at a corner. The factory stores power, side and a top-spin value,
 * and each Create hands them to a new, always offensive BaseLineCornerReturn. That shot keeps
 * BaseLineReturn's speed and depth but replaces the random x with a fixed -2.3 or 2.3.
 */
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class BaseLineCornerReturnFactory : ICpuReturnShotFactory {
		private readonly float power;
		private readonly Sides side;
		private readonly float? topSpinPower;

		public BaseLineCornerReturnFactory(float power, Sides side = Sides.Any, float? topSpinPower = null) {
			this.power = power;
			this.side = side;
			// A null top spin counts as 0 before UnitScaleToRange with bounds 0 and 0.7.
			this.topSpinPower = (topSpinPower ?? 0).UnitScaleToRange(0, 0.7f);
		}

		public ICpuReturnShot Create() {
			return new BaseLineCornerReturn(this.power, this.side, true, this.topSpinPower);
		}
	}

	public class BaseLineCornerReturn : BaseLineReturn {
		public BaseLineCornerReturn(
			float power,
			Sides side = Sides.Any,
			bool offensive = true,
			float? topSpinPower = null
		)
			: base("Base Line Corner", power, side, offensive, topSpinPower) { }

		protected override float GetRandomX() {
			// GetForSides receives one lambda per side, so no random sideways spread remains.
			return GetForSides(() => -2.3f, () => 2.3f);
		}
	}
}
