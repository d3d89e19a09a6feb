/*
 * Supplies a one-shot return pattern that leaves the opponent return estimate unchanged, always
 * allows breaking out, and on its first shot request marks itself complete and hands back the
 * provider's defensive shot.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns.Returns
{
	using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
	using Models;
	using UnityEngine;

	public class DefaultDefensiveReturnPatternFactory : ICpuReturnPatternFactory
	{
		public ICpuReturnPattern Create()
		{
			return new DefaultDefensiveReturnPattern();
		}
	}

	public class DefaultDefensiveReturnPattern : ICpuReturnPattern
	{
		/// <summary>
		/// False until GetNextReturnShot is first called; nothing here resets it.
		/// </summary>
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
			IsComplete = true;
			return shotProvider.GetDefensiveShot();
		}

		public override string ToString()
		{
			return PatternToStringFormatter.Format(
				"Default Defensive Return Pattern", 1);
		}
	}
}
