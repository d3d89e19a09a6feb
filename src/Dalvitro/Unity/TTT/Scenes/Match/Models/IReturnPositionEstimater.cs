/*
 * Estimates a position from complacency and end multiplier, and records shot ball positions and
 * completed points.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface IReturnPositionEstimater
	{
		Vector3 Estimate( float complacency, int endMultiplier );
		
		void RecordPointComplete();
		
		void RecordShot( Vector3 ballPos );
	}
}
