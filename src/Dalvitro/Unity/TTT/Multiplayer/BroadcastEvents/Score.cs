/*
 * Declares the match-flow broadcast events, from serving and hitting through point, game and match
 * results. Most are empty, so subscribers tell them apart by type alone. Three carry data: the two
 * match-win events hold the final score card, and ScoreUpdate holds the running game and point
 * counts for both players. Every payload is set once in the constructor and has a private setter,
 * so a received event can't be changed by one subscriber under another.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents
{
	public class GamePoint : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class LetServe : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class MatchPoint : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class MatchStarting : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class P1HitBall : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class P1Serving : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class P1ToServe : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class P1WinsGame : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	/// <summary>
	/// Carries the score card as passed in; the reference is stored, not copied, so later changes
	/// to that card show through the event.
	/// </summary>
	public class P1WinsMatch : global::Dalvitro.Unity.IBroadcastEvent
	{
		public P1WinsMatch(ISimpleScoreCard scoreCard)
		{
			ScoreCard = scoreCard;
		}

		public ISimpleScoreCard ScoreCard { get; private set; }
	}

	public class P1WinsPoint : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class P2HitBall : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class P2ToServe : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class P2WinsGame : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	/// <summary>
	/// Mirrors P1WinsMatch for player 2, storing the passed score card reference unchanged.
	/// </summary>
	public class P2WinsMatch : global::Dalvitro.Unity.IBroadcastEvent
	{
		public P2WinsMatch(ISimpleScoreCard scoreCard)
		{
			ScoreCard = scoreCard;
		}

		public ISimpleScoreCard ScoreCard { get; private set; }
	}

	public class P2WinsPoint : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class PrepareToReceive : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class ReadyForNewGame : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class ReadyToStartTheMatch : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class ReadyToStartTheMiniGame : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class ReplayPoint : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class ReturningToMainMenuEvent : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	/// <summary>
	/// Holds the same four byte counts that IHaveScoreCardData declares, so each count is limited
	/// to 0–255; a larger value must be narrowed by the caller before construction.
	/// </summary>
	public class ScoreUpdate : global::Dalvitro.Unity.IBroadcastEvent
	{
		/// <summary>
		/// Argument order is P1 games, P1 points, P2 games, P2 points; swapping games and points
		/// compiles silently since all four are bytes.
		/// </summary>
		public ScoreUpdate(byte p1Games, byte p1Points, byte p2Games, byte p2Points)
		{
			P1Games = p1Games;
			P1Points = p1Points;
			P2Games = p2Games;
			P2Points = p2Points;
		}

		public byte P1Games { get; private set; }

		public byte P1Points { get; private set; }

		public byte P2Games { get; private set; }

		public byte P2Points { get; private set; }
	}

	public class ServeWhenReady : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class SuddenDeath : global::Dalvitro.Unity.IBroadcastEvent
	{
	}

	public class TieBreak : global::Dalvitro.Unity.IBroadcastEvent
	{
	}
}
