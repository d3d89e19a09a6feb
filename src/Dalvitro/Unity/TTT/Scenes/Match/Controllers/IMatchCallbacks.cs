/*
 * Receives match notifications: screen clear, fade and restore, start, completion, win or loss
 * with a score card, quit, replay or restart, and environment rotation.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers
{
	public interface IMatchCallbacks
	{
		void ClearScreen();
		void FadeScreenOut();
		void MatchComplete();
		void MatchStarting();
		void PlayerLost( IScoreCard sc );
		void PlayerWon( IScoreCard sc );
		void QuitRequested();

		void ReplayRequested( IRestartMatches restarter );
		void RestartRequested( IRestartMatches restarter );
		void RestoreScreen();
		void RotateEnvironment(Action onComplete);
	}
}
