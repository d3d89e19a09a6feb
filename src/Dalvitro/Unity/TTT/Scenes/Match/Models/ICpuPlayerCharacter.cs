/*
 * Settable attributes plus decisions: a scenario for a ball, an optional waiting position, return
 * and service shot selection, and a predicted opponent return point from complacency.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Services;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface ICpuPlayerCharacter
	{
		ICpuPlayerAttributes Attributes { get; set; }

		Scenario GetScenario( IBall ball, int endMultiplier );
		
		/// <summary>
		/// Can return null instead of a waiting position.
		/// </summary>
		Vector3? GetWaitingPosition( int endMultiplier );

		void Pause();
		
		void RecordPointComplete();

		void Resume();
		
		ICpuReturnShot SelectReturnShot( Vector3 ballPos, Scenario scenario );

		ICpuServiceShot SelectServiceShot();

		Vector3 WhereWillTheOpponentReturnTo( float complacency, int endMultiplier );
	}
}
