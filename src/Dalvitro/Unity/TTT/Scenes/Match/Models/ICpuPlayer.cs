/*
 * CPU player adding bat and player indices, a character, a rating and a provider for a
 * close-enough-to-hit bat movement strategy.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.BatPositionStrategies;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface ICpuPlayer : IPlayer
	{
		int BatIndex { get; }

		ICpuPlayerCharacter Character { get; }

		int Index { get; }

		Func<BatMovementStrategy> GetCloseEnoughToHitTheBallStrategyProvider { get; }
		
		float Rating { get; }
	}
}
