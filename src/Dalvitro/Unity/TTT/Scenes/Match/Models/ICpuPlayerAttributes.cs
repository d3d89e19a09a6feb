/*
 * CPU player values such as accuracy, speed and pressure, plus calls that record hits, points and
 * games and pause or resume.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface ICpuPlayerAttributes
	{
		Vector3 Acceleration { get; }
		
		float Accuracy { get; }
		
		float Aggression { get; }
		
		float Complacency { get; }
		
		float Continuation { get; }
		
		float ForwardRange { get; }
		
		float Frustration { get; }
		
		float Latency { get; }
		
		float Patience { get; }
		
		Pressure Pressure { get; }
		
		float RearRange { get; }
		
		float Speed { get; }
		
		bool UnderPressure { get; }
		
		void Pause();
		
		void RecordGameComplete();
		
		/// <summary>
		/// Takes the opponent's bat position as a vector, while RecordPlayerHitBall takes the CPU
		/// bat itself.
		/// </summary>
		void RecordOpponentHitBall(Vector3 batPosition);
		
		void RecordPlayerHitBall( ICpuBat bat );
		
		void RecordPointComplete();
		
		void Resume();
	}
}
