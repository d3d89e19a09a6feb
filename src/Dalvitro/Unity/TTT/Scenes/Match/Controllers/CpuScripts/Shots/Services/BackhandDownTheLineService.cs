/*
 * Builds a CPU backhand serve that goes down the line. The bat starts at x = 2.5 on the CPU's end.
 * The ball is aimed at a fixed x of 1.209 and a depth set by difficulty, and reaches it in 0.25 s.
 * GetVelocityVector stores the target and the velocity on the base class. It must run before
 * OnGetFollowThrough, because the serve follow-through reads VelocityVector and does nothing when
 * it has no value.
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
	/// Backhand serve along the +x side line; higher difficulty aims deeper and adds more back
	/// spin.
	/// </summary>
	public class BackhandDownTheLineService : CpuServiceShotBase
	{
		const string name = "Backhand Down The Line";

		public BackhandDownTheLineService(float difficulty) : base(difficulty, name)
		{
		}

		public BackhandDownTheLineService(float min, float max) : base(min, max, name)
		{
		}

		public override Vector3 GetStartingPosition(int endMultiplier)
		{
			var bp = Cpu.Bat.GetStartingPosition(endMultiplier);

			// The start x flips with endMultiplier: it is +2.5 for an endMultiplier of 1 and -2.5
			// for -1.
			return bp.SetX(2.5f * endMultiplier);
		}

		public override Vector3 GetVelocityVector(Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes, Scenario scenario)
		{
			// Depth grows with difficulty: 0 gives 1.84, 1 gives 2.44, and the sign follows the
			// receiving end.
			var z = difficulty.UnitScaleToRange(1.84f, 2.44f);

			// Both x and z flip by end, so difficulty 0 and an endMultiplier of -1 give (-1.209,
			// 2.498, -1.84).
			this.TargetPosition = new Vector3(1.209f * endMultiplier, 2.498f, z * endMultiplier);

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
			// Force stays at 1, and only targetCameraX follows difficulty; difficulty 0.5 gives
			// 3.75.
			var backSpin = difficulty.UnitScaleToRange(3, 4.5f);

			return new CpuServiceSpinner(
				period: 0.1f,
				force: 1,
				end: endMultiplier,
				targetCameraX: backSpin,
				initialForce: new Vector3(0.7f, 0, 0.2f));
		}
	}
}
