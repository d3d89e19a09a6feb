/*
 * Creates return patterns that play a random number of set-up shots. Each request counts one shot
 * and returns a baseline return at the stored power when the ball is above 3.004 in Y, otherwise a
 * centred short return. The pattern is complete once the count reaches the drawn number, and it
 * refuses to break out while the scenario reports Z pressure.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
	using System;
	using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
	using Models;
	using UnityEngine;

	public class SetupForSmashReturnPatternFactory : ICpuReturnPatternFactory
	{
		private readonly float power;
		private readonly int minShots;
		private readonly int maxShots;

		public SetupForSmashReturnPatternFactory(float power, int minShots, int maxShots)
		{
			this.power = power;
			this.minShots = minShots;
			this.maxShots = maxShots;
		}

		public ICpuReturnPattern Create()
		{
			return new SetupForSmashReturnPattern(power, minShots, maxShots);
		}
	}

	public class SetupForSmashReturnPattern : ICpuReturnPattern
	{
		private readonly float power;
		private readonly int shots;
		/// <summary>
		/// Shots handed out so far; IsComplete compares it with shots.
		/// </summary>
		private int count;

		public SetupForSmashReturnPattern(float power, int minShots,int maxShots)
		{
			this.power = power;
			// Integer Random.Range excludes its upper bound, hence the + 1: minShots 2 and
			// maxShots 4 draw 2, 3 or 4.
			shots = UnityEngine.Random.Range(minShots, maxShots + 1);
		}

		public bool IsComplete
		{
			get { return count >= shots; }
		}

		public Vector3 AdjustEstimatedOpponentReturnPosition(Vector3 estimate)
		{
			return estimate;
		}

		public bool AllowBreakOutFor(Scenario scenario)
		{
			if (scenario.UnderPressureZ)
				return false;
			return true;
		}

		public ICpuReturnShot GetNextReturnShot(ICpuReturnShotProvider shotProvider, Scenario scenario, ICpuPlayerAttributes attributes)
		{
			// Counted before choosing the shot, so the request that reaches the drawn number still
			// returns a shot.
			count++;

			if (scenario.BallPos.y > 3.004f)
				return new BaseLineReturn(power, Sides.Any, true, power);

			return new ShortReturn(0f, Sides.Centre, true, null, 0.9f);
		}

		public override string ToString()
		{
			return PatternToStringFormatter.Format(
				"Setup For Smash Return Pattern", 1);
		}
	}
}
