/*
 * Restores a best-of-3 quick game from a save written to disk, runs the match scene, and checks
 * that play goes on after a bad service brings about the change of ends in the deciding game: the
 * ball is live before the fault and again four seconds after it.
 */
using System;
using System.Linq;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Behaviours.CollisionDetectors;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Views;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Tests.Career;
using UnityEngine;
using Xunit;
using MatchDetails = Dalvitro.Unity.TTT.Models.MatchDetails;

namespace Tests.Match
{
	[Collection("Game services")]
	public class MidGameEndChangeTests : IDisposable
	{
		[Fact]
		public void AfterTheMidGameChangeOfEndsTheDecidingGameGoesOnWithAServe()
		{
			// A best-of-3 quick game saved at one game all and 0-4 in the decider, player 1 to serve; the match
			// scene restores it.
			var details = new MatchDetails(Settings.QuickGame, QuickTipProvider.CreateForQuickGame(), "Quick Game", true)
			{
				BestOf = 3, FirstTo = 11, MaxBatId = 7, Player1 = HumanPlayer.FromSettings(), Player2 = CpuPlayer.FromIndex(0)
			};
			GameState.WriteToDisk(new SavedGameState { Event = new EventGameState { QuickGame = new QuickGameEventGameState
			{
				Match = new MatchEventGameState
				{
					Details = details.SaveGameState(),
					Umpire = new UmpireGameState
					{
						CurrentState = "PointComplete",
						EndTracker = new UmpireEndTrackerGameState(),
						PlayerTracker = new UmpirePlayerTrackerGameState { GameServer = 1, Server = 1, PointCount = 4 },
						ScoreCard = new UmpireScoreCardGameState { BestOf = 3, FirstTo = 11, P1 = Side(0, 11, 5), P2 = Side(4, 5, 11) }
					}
				}
			} } });
			new GameObject("Match", typeof(global::Match));
			GameLoop.Run(5f);
			// b != null uses Unity's comparison, which is false for destroyed objects; Single then
			// requires exactly one remaining object named Ball.
			var ball = Resources.FindObjectsOfTypeAll(typeof(BallData)).Cast<BallData>().Single(b => b != null && b.name == "Ball").gameObject;
			Assert.True(ball.activeInHierarchy);

			// Player 1 serves straight onto the far side: a bad service, and the computer's fifth point changes ends;
			// player 1's next serve holds the ball in play.
			GameObject.Find("FarSide").GetComponent<FarSideCollisionDetector>().OnTriggerEnter(ball.GetComponent<SphereCollider>());
			GameLoop.Run(4f);
			Assert.True(ball.activeInHierarchy);
		}

		/// <summary>
		/// Builds one player's side of the score card: the points in the current game, one game won
		/// and one lost, and the points taken in each finished game. P1 with 11 and 5 against P2
		/// with 5 and 11 is one game all.
		/// </summary>
		private static MatchScoreCardPlayerGameState Side(int points, params int[] games)
		{
			return new MatchScoreCardPlayerGameState
			{
				Points = points,
				Match = new MatchScoreCardMatchGameState { GamesWon = 1, GamesLost = 1, PointsWonPerGame = games },
				Stats = new MatchScoreCardStatsGameState()
			};
		}


		/// <summary>
		/// Unloads the scene and clears the static current event, so the next test in the shared
		/// collection does not start with this match.
		/// </summary>
		public void Dispose()
		{
			PlayerLoop.UnloadScene();
			EventContext.CurrentEvent = null;
		}
	}
}
