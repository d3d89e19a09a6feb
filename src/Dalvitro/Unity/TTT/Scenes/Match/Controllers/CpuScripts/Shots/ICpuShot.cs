/*
 * CPU shot with an optional bounce and target position, deriving spin, top spin and a velocity
 * vector from inputs such as scenario, end multiplier and player attributes.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots
{
	public interface ICpuShot : IShotFollowThroughProvider
	{
		float? BallBounce { get; }

		Vector3? TargetPosition { get; }

		IBallSpinner GetSpin( Scenario scenario, Vector3 targetPos );
		
		ITopSpinner GetTopSpin( int endMultiplier );
		
		Vector3 GetVelocityVector( Vector3 ball, int endMultiplier, ICpuPlayerAttributes playerAttributes, Scenario scenario );
	}
}
