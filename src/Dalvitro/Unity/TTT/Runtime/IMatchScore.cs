/*
 * Score views nested by level. A match score gives round, set and game counters, a snapshot, and
 * one score per player. Each player score has a point score, a total and hit statistics. The point
 * score holds games, sets, points, a per-set history array, a streak and the serve flag.
 * IScorePair and IScoreLine are a lighter points-and-games form. The scoreboard shows a full
 * IMatchScore and updates from one.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IMatchScore
	{
		ScoreSnapshot Snapshot();
		IPlayerScore Player1 { get; }
		IPlayerScore Player2 { get; }
		int Round { get; }
		int Set { get; }
		int Game { get; }
	}

	public interface IPlayerScore
	{
		IPointScore Points { get; }
		int Total { get; }
		IHitStats Stats { get; }
	}

	public interface IPointScore
	{
		int Games { get; }
		int Sets { get; }
		int Points { get; }
		int[] SetHistory { get; }
		int Streak { get; }
		bool HasServe { get; }
	}

	public interface IHitStats
	{
		int Serves { get; }
		int Aces { get; }
		int Faults { get; }
		int Winners { get; }
		int Errors { get; }
		int Rallies { get; }
	}

	public interface IScorePair
	{
		IScoreLine Player1 { get; }
		IScoreLine Player2 { get; }
	}

	public interface IScoreLine
	{
		int Points { get; }
		int Games { get; }
	}

	public interface IScoreBoard
	{
		bool IsVisible { get; }
		ScoreLayout Layout { get; }
		void Show(IMatchScore score);
		void UpdateScore(IMatchScore score);
	}
}
