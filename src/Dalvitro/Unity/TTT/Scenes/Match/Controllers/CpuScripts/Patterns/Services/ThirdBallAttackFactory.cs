/*
 * Creates a service pattern that attacks on the first return after the serve: the serve comes from
 * the service provider, and the first return request marks the pattern complete and returns the
 * killer shot.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services
{
	using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
	using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
	using Models;
	using UnityEngine;

	public class ThirdBallAttackFactory : ICpuServicePatternFactory
	{
		public ICpuServicePattern Create()
		{
			return new ThirdBallAttack();
		}
	}

	public class ThirdBallAttack : ICpuServicePattern, ICpuReturnPattern
	{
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
			// No counter is kept, so every call yields the killer shot.
			IsComplete = true;
			return shotProvider.GetKillerShot();
		}

		public ICpuServiceShot GetServiceShot(ICpuServiceShotProvider shotProvider)
		{
			return shotProvider.GetServiceShot();
		}

		public override string ToString()
		{
			return PatternToStringFormatter.Format(
				"Third Ball Attack", 1);
		}
	}
}
