/*
 * Aims the return roughly back along the line the incoming ball travelled, extended past the
 * bounce to the mirrored depth. OnGetTargetPosition uses the Scenario's strike and bounce
 * positions, offsets x by the sideways drift over twice the bounce depth, and flips z with
 * SwapSign. Both coordinates are then clamped with Table.ConstrainX and ConstrainZ. The factory
 * always creates an offensive shot with top spin scaled using bounds 0 and 0.5.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Science;
using Dalvitro.Unity.TTT.Models;
using static Dalvitro.Unity.TTT.Models.SetData;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns {
	public class ReturnToSenderReturnFactory : ICpuReturnShotFactory {
		private readonly float power;
		private readonly float? topSpinPower;

		public ReturnToSenderReturnFactory(float power, float? topSpinPower = null) {
			this.power = power;
			this.topSpinPower = (topSpinPower ?? 0).UnitScaleToRange(0, 0.5f);
		}

		public ICpuReturnShot Create() {
			return new ReturnToSenderReturn(this.power, true, this.topSpinPower);
		}
	}

	public class ReturnToSenderReturn : CpuReturnShotBase {
		public ReturnToSenderReturn(float power, bool offensive = true, float? topSpinPower = null)
			: base("Return to Sender", power, Sides.Any, offensive, topSpinPower) { }

		protected override float OnGetSpeed(Scenario scenario) {
			return Offensive ? this.power.UnitScaleToRange(10, 30) : this.power.UnitScaleToRange(26, 23.6f);
		}

		protected override Vector3 OnGetTargetPosition(Scenario scenario) {
			float sum = scenario.BallBouncePos.z.Abs() + scenario.BallStrikePos.z.Abs();
			// Take bounce (0.5, _, 2) and strike (0.1, _, 6): sum is 8, the ratio is 0.05 and
			// angle is about 0.05. With distanceFromNet 4, offsetX is about 0.2, so x is about 0.3
			// before clamping.
			float angle = Mathf.Sin((scenario.BallBouncePos.x - scenario.BallStrikePos.x) / sum);
			float distanceFromNet = scenario.BallBouncePos.z.Abs() * 2;
			float offsetX = Mathf.Tan(angle) * distanceFromNet;
			float x = scenario.BallBouncePos.x - offsetX;
			float z = scenario.BallBouncePos.z.SwapSign();
			return new Vector3(Table.ConstrainX(x), 2.498f, Table.ConstrainZ(z));
		}
	}
}
