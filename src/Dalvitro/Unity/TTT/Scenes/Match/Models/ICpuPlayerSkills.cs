/*
 * Read-only CPU skill values; compared with the attribute set it adds composure and fitness but
 * lacks frustration, pressure and the recording calls.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface ICpuPlayerSkills
	{
		Vector3 Acceleration { get; }
		
		float Accuracy { get; }
		
		float Aggression { get; }
		
		float Complacency { get; }
		
		float Composure { get; }
		
		float Continuation { get; }
		
		float Fitness { get; }
		
		float ForwardRange { get; }
		
		float Latency { get; }
		
		float Patience { get; }
		
		float RearRange { get; }
		
		float Speed { get; }
	}
}
