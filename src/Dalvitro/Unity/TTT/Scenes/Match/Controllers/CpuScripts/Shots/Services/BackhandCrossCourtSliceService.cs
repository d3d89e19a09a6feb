/*
 * Defines a CPU slice serve from x = 2.5 on the server's side to a fixed target with a 0.25 flight
 * time. Difficulty shapes only the spin, whose camera target flips side as difficulty rises.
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

	public class BackhandCrossCourtSliceService : CpuServiceShotBase
	{
		const string name = "Backhand Cross Court Slice";

		public BackhandCrossCourtSliceService(float difficulty) : base(difficulty, name)
		{
		}

		public BackhandCrossCourtSliceService(float min, float max) : base(min, max, name)
		{
		}

		public override Vector3 GetStartingPosition(int endMultiplier)
		{
			var bp = Cpu.Bat.GetStartingPosition(endMultiplier);

			return bp.SetX(2.5f * endMultiplier);
		}

		public override Vector3 GetVelocityVector(Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes, Scenario scenario)
		{
			// Only z is mirrored by endMultiplier; the target x of 0.098 is the same from both
			// ends.
			this.TargetPosition = new Vector3(0.098f, 2.498f, 2.564f * endMultiplier);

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
			var minSpin = difficulty.UnitScaleToRange(0.6f, 1);
			// backSpin is floor(1 - 2·difficulty). Difficulty 0 gives 1, so the camera x is -2.5.
			// Difficulty 0.25 gives 0, so the camera x is 0. Difficulty 0.6 gives -1, so the
			// camera x is 2.5.
			var backSpin = (1 - (difficulty * 2)).Floor();

			return new CpuServiceSpinner(
				period: 0.1f,
				force: minSpin,
				end: endMultiplier,
				targetCameraX: 2.5f * -backSpin,
				initialForce: new Vector3(1.2f, 0, -0.15f));
		}
	}
}
