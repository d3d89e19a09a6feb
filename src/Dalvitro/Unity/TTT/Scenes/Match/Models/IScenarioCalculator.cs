/*
 * Computes a scenario from ball position, optional bounce and strike points, end multiplier, CPU
 * attributes and an optional service type.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface IScenarioCalculator
	{
        Scenario Calculate( Vector3 ball, Vector3? bouncePos, Vector3? strikePos, int endMultiplier, ICpuPlayerAttributes attributes, ServiceType? serviceType );
    }
}
