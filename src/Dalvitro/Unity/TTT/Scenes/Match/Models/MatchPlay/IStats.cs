/*
 * Per-player counters: aces, points for and against, service faults, unforced errors and winners.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
	public interface IStats
	{
		int Aces { get; }
		
		int PointsAgainst { get; }
	
		int PointsFor { get; }
		
		int ServiceFaults { get; }
		
		int UnforcedErrors { get; }
		
		int Winners { get; }
	}
}
