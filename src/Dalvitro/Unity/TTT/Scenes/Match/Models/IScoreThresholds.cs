/*
 * Six integer score thresholds covering death, majority game, match game, tie-break, sudden death
 * and winner.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface IScoreThresholds
	{
		int Death { get; }
		
		int MajorityGame { get; }
		
		int MatchGame { get; }
		
		int TieBreak { get; }
		
		int SuddenDeath { get; }
		
		int Winner { get; }
	}
}
