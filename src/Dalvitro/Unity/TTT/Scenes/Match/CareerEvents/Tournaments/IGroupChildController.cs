/*
 * Disposable contract that exposes the round, the opponent and a last-match flag, and receives the
 * score card when the player loses or wins.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
	public interface IGroupChildController : IDisposable
	{
		Round CurrentRound { get; }
		
		bool IsLastMatch { get; }
		
		Player Opponent { get; }
		
		void PlayerLostMatch( IScoreCard scoreCard );
		
		void PlayerWonMatch( IScoreCard scoreCard );
	}
}
