/*
 * Builds a CPU forehand cross-court serve. The bat starts at x = -2.5 on the CPU's end. The ball
 * is aimed across to the +x side, and the target moves with difficulty. The velocity for a 0.2 s
 * flight is stored, so the serve follow-through can animate from it. OnGetSpin weakens the spinner
 * force as difficulty rises.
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

	/// <summary>
	/// Mirror of the backhand cross-court serve: starts from -x, and its back spin is +3.5 where
	/// that serve uses -3.5.
	/// </summary>
	public class ForehandCrossCourtService : CpuServiceShotBase
	{
		const string name = "Forehand Cross Court";

		public ForehandCrossCourtService(float difficulty) : base(difficulty, name)
		{
		}

		public ForehandCrossCourtService(float min, float max) : base(min, max, name)
		{
		}

		public override Vector3 GetStartingPosition(int endMultiplier)
		{
			var bp = Cpu.Bat.GetStartingPosition(endMultiplier);

			// Negating endMultiplier puts the start on the opposite side from the backhand serves:
			// -2.5 for an endMultiplier of 1.
			return bp.SetX(2.5f * -endMultiplier);
		}

		public override Vector3 GetVelocityVector(Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes, Scenario scenario)
		{
			// As difficulty rises, x goes -1.539 to -1.363 and z goes 3.119 to 2.701.
			var x = difficulty.UnitScaleToRange(-1.539f, -1.363f);
			var z = difficulty.UnitScaleToRange(3.119f, 2.701f);

			// Difficulty 0.5 gives x = -1.451 and z = 2.91. With an endMultiplier of -1, both flip
			// to (1.451, 2.498, -2.91).
			this.TargetPosition = new Vector3(x * endMultiplier, 2.498f, z * endMultiplier);

			// A 0.2 s flight is shorter than the 0.25 s used by the down-the-line and varied
			// serves, so this ball travels faster.
			var t = 0.2f;
			this.VelocityVector = MotionCalculator.CalculateVelocityForTimeToTarget(ball, this.TargetPosition.Value, t);

			return this.VelocityVector.Value;
		}

		protected override IShotFollowThrough OnGetFollowThrough()
		{
			return new SimpleServiceFollowThrough(this.VelocityVector);
		}

		protected override IBallSpinner OnGetSpin(int endMultiplier)
		{
			// Difficulty 0.75 gives a force of 0.25.
			var minSpin = difficulty.UnitScaleToRange(1, 0);

			return new CpuServiceSpinner(
				period: 0.1f,
				force: minSpin,
				end: endMultiplier,
				targetCameraX: 3.5f,
				initialForce: new Vector3(0, 0.3f, 0),
				periodForce: new Vector3(0, 1.1f, 0.7f));
		}
	}
}
