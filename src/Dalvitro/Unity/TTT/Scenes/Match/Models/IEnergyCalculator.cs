/*
 * Exposes tiredness and a multiplier, and records shots, breaks and short breaks.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface IEnergyCalculator
	{
		float Tiredness { get; }
		
		float TirednessMultiplier { get; }
		
		void BreakTaken();
		
		void RecordShot();
		
		void ShortBreakTaken();
	}
}
