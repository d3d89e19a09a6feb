namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
	using CpuScripts.Shots.Returns;
	using CpuScripts.ShotFollowThroughs;
	using Extensions;
	using Models;
	using System;
	using UnityEngine;
	using Widgets;

	public class SideToSideReturnPattern : ICpuReturnPattern
	{
		/// <summary>
		/// Number of returns this pattern plays before IsComplete turns true; fixed when the
		/// pattern is built.
		/// </summary>
		private readonly int shots;
		private int count;

		public SideToSideReturnPattern(int shots)
		{
			this.shots = shots;
		}

		/// <summary>
		/// Both bounds are inclusive: the +1 makes maxShots reachable because the integer
		/// Random.Range excludes its upper bound, so (2, 4) yields 2, 3 or 4.
		/// </summary>
		public SideToSideReturnPattern(int minShots, int maxShots)
		{
			this.shots = UnityEngine.Random.Range(minShots, maxShots + 1);
		}

		public bool IsComplete { get { return count >= shots; } }

		public Vector3 AdjustEstimatedOpponentReturnPosition(Vector3 estimate)
		{
			return estimate;
		}

		public bool AllowBreakOutFor(Scenario scenario)
		{
			return true;
		}

		/// <summary>
		/// The count is bumped before the parity test, so the first shot is Left (backhand), the second
		/// Right (forehand), and so on; each call counts toward IsComplete.
		/// </summary>
		public ICpuReturnShot GetNextReturnShot(ICpuReturnShotProvider shotProvider, Scenario scenario, ICpuPlayerAttributes attributes)
		{
			var result = shotProvider.GetOffensiveShot();
			result.Side = ++this.count % 2 == 0 ? Sides.Right : Sides.Left;
			return result;
		}

		public override string ToString()
		{
			return PatternToStringFormatter.Format("Side to Side", this.shots);
		}
	}
}
