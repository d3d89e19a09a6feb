/*
 * Reports completion, can shift an estimated opponent return position, gates break-out per
 * scenario, and picks the next return shot from a provider, scenario and attributes.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Shots.Returns;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.CpuScripts.Patterns
{
	public interface ICpuReturnPattern
	{
		bool IsComplete { get; }
		Vector3 AdjustEstimatedOpponentReturnPosition( Vector3 estimate );
		
		bool AllowBreakOutFor( Scenario scenario );
		
		ICpuReturnShot GetNextReturnShot( ICpuReturnShotProvider shotProvider, Scenario scenario, ICpuPlayerAttributes attributes );
	}
}
