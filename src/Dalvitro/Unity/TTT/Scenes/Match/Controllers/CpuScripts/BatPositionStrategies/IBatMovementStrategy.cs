/*
 * Checks whether it applies to a given ball and bat, then computes a target bat position.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies
{
	public interface IBatMovementStrategy
	{
		bool Allow( IBall ball, IBat bat );
		Vector3 CalculateTargetBatPosition(CalculateTargetBatPositionParams p );
	}
}
