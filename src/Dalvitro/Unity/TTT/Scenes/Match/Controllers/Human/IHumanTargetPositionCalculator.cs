/*
 * Derives a target position from displacement magnitude, input data and control.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
	public interface IHumanTargetPositionCalculator
	{
		Vector3 Calculate( float dispMag, HumanReturnShotInputData id, float control );
	}
}
