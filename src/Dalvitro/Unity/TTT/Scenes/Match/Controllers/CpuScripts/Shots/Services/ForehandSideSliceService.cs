/*
 * Defines a CPU side-slice serve with a 0.22 flight time. The start x and target x are fixed world
 * values, while the target depth depends on difficulty and is mirrored by endMultiplier.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services
{
	using CpuScripts.ShotFollowThroughs;
	using Extensions;
	using Models;
	using Science;
	using Scenes.Match.Models;
	using static TTT.Models.SetData;
	using UnityEngine;
using Dalvitro.Unity.Extensions;

	public class ForehandSideSliceService : CpuServiceShotBase
	{
		const string name = "Forehand Side Slice";

		public ForehandSideSliceService(float difficulty) : base(difficulty, name)
		{
		}

		public ForehandSideSliceService(float min, float max) : base(min, max, name)
		{
		}

		public override Vector3 GetStartingPosition(int endMultiplier)
		{
			var bp = Cpu.Bat.GetStartingPosition(endMultiplier);

			// Unlike the other serves, this start x is not multiplied by endMultiplier, so it is
			// 2.5 from either end.
			return bp.SetX(2.5f);
		}

		public override Vector3 GetVelocityVector(Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes, Scenario scenario)
		{
			// One difficulty-scaled value, from 2.32 to 3, is used only as the target depth.
			var xz = difficulty.UnitScaleToRange(2.32f, 3);

			this.TargetPosition = new Vector3(1.844f, 2.498f, xz * endMultiplier);

			var t = 0.22f;
			this.VelocityVector = MotionCalculator.CalculateVelocityForTimeToTarget(ball, this.TargetPosition.Value, t);

			return this.VelocityVector.Value;
		}

		protected override IShotFollowThrough OnGetFollowThrough()
		{
			return new SimpleServiceFollowThrough(this.VelocityVector);
		}

		protected override IBallSpinner OnGetSpin(int endMultiplier)
		{
			// The spin force is a fixed 1 regardless of difficulty, and the initial force acts
			// only along x.
			return new CpuServiceSpinner(
				period: 0.1f, 
				force: 1, 
				end: endMultiplier,
				targetCameraX: -3.5f,
				initialForce: new Vector3(-0.45f, 0, 0));
		}
	}
}
