/*
 * Builds a CPU forehand serve from x = -2.5 on the CPU's end to a fixed target. Difficulty changes
 * only the spin: it sets both the spinner force and the targetCameraX value. The velocity for a
 * 0.25 s flight is stored on the base class, and OnGetFollowThrough passes it to the serve
 * follow-through. For that reason, GetVelocityVector has to run first.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services
{
	using CpuScripts.ShotFollowThroughs;
	using Extensions;
	using Models;
	using Science;
	using static TTT.Models.SetData;
	using UnityEngine;
using Dalvitro.Unity.Extensions;

	/// <summary>
	/// Forehand serve to a fixed target; the spin sweeps from back spin to its opposite as
	/// difficulty rises.
	/// </summary>
	public class ForehandVariedService : CpuServiceShotBase
	{
		const string name = "Forehand Varied";

		public ForehandVariedService(float difficulty) : base(difficulty, name)
		{
		}

		public ForehandVariedService(float min, float max) : base(min, max, name)
		{
		}

		public override Vector3 GetStartingPosition(int endMultiplier)
		{
			var bp = Cpu.Bat.GetStartingPosition(endMultiplier);

			return bp.SetX(2.5f * -endMultiplier);
		}

		public override Vector3 GetVelocityVector(Vector3 ball, int endMultiplier, Scenes.Match.Models.ICpuPlayerAttributes playerAttributes, Scenes.Match.Models.Scenario scenario)
		{
			// The target does not depend on difficulty. Both x and z flip by end, so an
			// endMultiplier of -1 gives (1.472, 2.498, -2.392).
			this.TargetPosition = new Vector3(-1.472f * endMultiplier, 2.498f, 2.392f * endMultiplier);

			var t = 0.25f;
			this.VelocityVector = MotionCalculator.CalculateVelocityForTimeToTarget(ball, this.TargetPosition.Value, t);

			return this.VelocityVector.Value;
		}

		protected override IShotFollowThrough OnGetFollowThrough()
		{
			return new SimpleServiceFollowThrough(this.VelocityVector);
		}

		protected override IBallSpinner OnGetSpin(int endMultiplier)
		{
			// Force goes from -0.5 up to 1. It is below zero for difficulty under one third, and 0
			// at exactly one third.
			var minSpin = difficulty.UnitScaleToRange(-0.5f, 1);
			// Back spin falls from 3.5 to -3.5 and passes zero at difficulty 0.5.
			var backSpin = difficulty.UnitScaleToRange(3.5f, -3.5f);

			// At difficulty 0.5, this spinner gets a force of 0.25 and a targetCameraX of 0.
			return new CpuServiceSpinner(
				period: 0.1f,
				force: minSpin,
				end: endMultiplier,
				targetCameraX: backSpin,
				initialForce: new Vector3(-0.65f, 0, 0));
		}
	}
}
