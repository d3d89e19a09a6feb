/*
 * Creates a service pattern whose serve comes from the service provider and whose return requests
 * follow a count: the first request yields an ordinary return shot, the second marks the pattern
 * complete and yields the killer shot.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services
{
	using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
	using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
	using Models;
	using UnityEngine;

	public class FifthBallAttackFactory : ICpuServicePatternFactory
	{
		public ICpuServicePattern Create()
		{
			return new FifthBallAttack();
		}
	}

	public class FifthBallAttack : ICpuServicePattern, ICpuReturnPattern
	{
		private int count;

		public bool IsComplete { get; private set; }

		public Vector3 AdjustEstimatedOpponentReturnPosition(Vector3 estimate)
		{
			return estimate;
		}

		public bool AllowBreakOutFor(Scenario scenario)
		{
			return true;
		}

		public ICpuReturnShot GetNextReturnShot(ICpuReturnShotProvider shotProvider, Scenario scenario, ICpuPlayerAttributes attributes)
		{
			// Pre-increment makes count 1 on the first call and 2 on the second; a third call, if
			// made, gives 3 and an ordinary return.
			if (++count == 2)
			{
				IsComplete = true;
				return shotProvider.GetKillerShot();
			}

			return shotProvider.GetReturnShot();
		}

		public ICpuServiceShot GetServiceShot(ICpuServiceShotProvider shotProvider)
		{
			return shotProvider.GetServiceShot();
		}

		public override string ToString()
		{
			return PatternToStringFormatter.Format(
				"Fifth Ball Attack", 1);
		}
	}
}
