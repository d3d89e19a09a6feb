/*
 * CPU service shot that also yields ball and starting positions, each computed for an end
 * multiplier.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services
{
	public interface ICpuServiceShot : ICpuShot, IShotFollowThroughProvider
	{
		Vector3 GetBallPosition( int endMultiplier );

		Vector3 GetStartingPosition( int endMultiplier );
	}
}
