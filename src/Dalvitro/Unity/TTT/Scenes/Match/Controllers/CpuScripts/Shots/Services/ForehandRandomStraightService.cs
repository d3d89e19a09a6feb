/*
 * Defines a CPU serve from the opposite side, x = -2.5 · endMultiplier, with a 0.2 flight time.
 * The target x is drawn at random on every velocity request, and the target z depends on
 * difficulty.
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

	public class ForehandRandomStraightService : CpuServiceShotBase
	{
		const string name = "Forehand Random Straight";

		public ForehandRandomStraightService(float difficulty) : base(difficulty, name)
		{
		}

		public ForehandRandomStraightService(float min, float max) : base(min, max, name)
		{
		}

		public override Vector3 GetStartingPosition(int endMultiplier)
		{
			var bp = Cpu.Bat.GetStartingPosition(endMultiplier);

			return bp.SetX(2.5f * -endMultiplier);
		}

		public override Vector3 GetVelocityVector(Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes, Scenario scenario)
		{
			// The x is redrawn on every call, so repeated calls give different targets and
			// velocities. The follow-through uses whichever velocity was computed most recently.
			var x = Random.Range(-2.2f, -1.76f);
			// A harder setting moves the target depth between 2.74 and 3.2. The depth is mirrored
			// by endMultiplier like x.
			var z = difficulty.UnitScaleToRange(2.74f, 3.2f);

			this.TargetPosition = new Vector3(x * endMultiplier, 2.498f, z* endMultiplier);

			var t = 0.2f;
			this.VelocityVector = MotionCalculator.CalculateVelocityForTimeToTarget(ball, this.TargetPosition.Value, t);

			return this.VelocityVector.Value;
		}

		protected override IShotFollowThrough OnGetFollowThrough()
		{
			return new SimpleServiceFollowThrough(this.VelocityVector);
		}
	}
}
