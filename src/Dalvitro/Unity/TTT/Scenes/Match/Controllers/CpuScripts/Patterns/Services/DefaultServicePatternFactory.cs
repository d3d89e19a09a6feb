/*
 * Creates a service pattern that also serves as a return pattern: the serve comes straight from
 * the service shot provider, and the first return request marks it complete and returns the
 * provider's offensive shot. The estimate adjustment passes the value through and breaking out is
 * always allowed.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Services
{
	using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
	using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
	using Models;
	using UnityEngine;

	public class DefaultServicePatternFactory : ICpuServicePatternFactory
	{
		public ICpuServicePattern Create()
		{
			return new DefaultServicePattern();
		}
	}

	/// <summary>
	/// A generic service shot cycle for the CPU.
	/// </summary>
	public class DefaultServicePattern : ICpuServicePattern, ICpuReturnPattern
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

		/// <summary>
		/// IsComplete only turns true here and has no reset, so one pattern instance covers a
		/// single serve-and-return sequence.
		/// </summary>
		public ICpuReturnShot GetNextReturnShot(ICpuReturnShotProvider shotProvider, Scenario scenario, ICpuPlayerAttributes attributes)
		{
			IsComplete = true;
			return shotProvider.GetOffensiveShot();
		}

		public ICpuServiceShot GetServiceShot(ICpuServiceShotProvider shotProvider)
		{
			return shotProvider.GetServiceShot();
		}

		public override string ToString()
		{
			return PatternToStringFormatter.Format(
				"Default Service Pattern", 1);
		}
	}
}
