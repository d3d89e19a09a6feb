/*
 * Adjusts a target position using return-shot input data and returns the result.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots
{
	public interface ITargetPositionAdjuster
	{
		Vector3 Adjust( HumanReturnShotInputData id, Vector3 target );
	}
}
