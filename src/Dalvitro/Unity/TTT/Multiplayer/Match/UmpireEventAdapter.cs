/*
 * Turns umpire-level match happenings into network broadcast events. Each public method builds one
 * broadcast event, picking the P1 or P2 variant from the player number or the score card, and
 * hands it to the shared Context.Eventing. The constructor subscribes to the match scene's
 * PlayerIsAboutToServe event, and Dispose removes that subscription. UmpireMediator owns an
 * instance and calls these methods from the umpire's callbacks.
 */
#region

using System;

using Dalvitro.Unity.TTT.Multiplayer.BroadcastEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;

#endregion

namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
    /// <summary>
    ///     This class adapts Game UmpireEvents to Multiplayer BroadcastEvents.
    /// </summary>
    public class UmpireEventAdapter : IDisposable
    {
        /// <summary>
        /// Single funnel for every outgoing event; the class constraint keeps value types out.
        /// </summary>
        private static void Broadcast<T>(T e)
            where T : class, IBroadcastEvent
        {
            Context.Eventing.BroadcastEvent(e);
        }

        #region Fields

        #endregion

        #region Construction

        public UmpireEventAdapter()
        {
            Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.PlayerIsAboutToServe>(this.P1IsAboutToServe);
        }

        #endregion

        #region Interfaces

        #region IDisposable

        public void Dispose()
        {
            Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.PlayerIsAboutToServe>(this.P1IsAboutToServe);
        }

        #endregion

        #endregion

        #region Publics

        public void BallHitByPlayer1()
        {
            Broadcast(new P1HitBall());
        }

        public void BallHitByPlayer2()
        {
            Broadcast(new P2HitBall());
        }

        public void DisplayGameSummaryFor(IPlayer winner)
        {
            // Player number 1 maps to P1WinsGame; any other number maps to P2WinsGame.
            if(winner.MatchData.Number == 1)
            {
                Broadcast(new P1WinsGame());
            }
            else
            {
                Broadcast(new P2WinsGame());
            }
        }

        public void DisplayMatchSummary(IScoreCard scoreCard)
        {
            // Index of the final game in PointsWonPerGame; with three games played it is 2.
            Int32 lastGameIndex = scoreCard.GamesPlayed - 1;

            IMatch p1 = scoreCard.P1.Match;
            IMatch p2 = scoreCard.P2.Match;

            // Only a strictly higher game count counts as a P1 win; equal counts fall to the
            // P2WinsMatch branch.
            Boolean p1WonMatch = p1.GamesWon > p2.GamesWon;

            // Carries both players' game totals and their points in the last game. For example,
            // after P1 takes the third game 11-7 to lead 2-1, the values are 2, 11, 1, 7.
            var loser = new SimpleScoreCard(p1.GamesWon, p1.PointsWonPerGame[lastGameIndex],
                p2.GamesWon, p2.PointsWonPerGame[lastGameIndex]);

            if(p1WonMatch)
            {
                Broadcast(new P1WinsMatch(loser));
            }
            else
            {
                Broadcast(new P2WinsMatch(loser));
            }
        }

        public void DisplayScoreFor(IPlayer winner)
        {
            // Same number test as DisplayGameSummaryFor: 1 gives P1WinsPoint, anything else
            // P2WinsPoint.
            if(winner.MatchData.Number == 1)
            {
                Broadcast(new P1WinsPoint());
            }
            else
            {
                Broadcast(new P2WinsPoint());
            }
        }

        public void GamePoint()
        {
            Broadcast(new GamePoint());
        }

        public void LetService()
        {
            Broadcast(new LetServe());
        }

        public void MatchPoint()
        {
            Broadcast(new MatchPoint());
        }

        public void Player1ToServe()
        {
            Broadcast(new P1ToServe());
        }

        public void Player2ToServe()
        {
            Broadcast(new P2ToServe());
        }

        public void PointComplete()
        {
            Broadcast(new MatchBroadcastEvents.PointComplete());
        }

        public void ReplayPoint()
        {
            Broadcast(new ReplayPoint());
        }

        public void SuddenDeath()
        {
            Broadcast(new SuddenDeath());
        }

        public void TieBreak()
        {
            Broadcast(new TieBreak());
        }

        public void UpdateScorers(IScoreCard scoreCard)
        {
            IScoreCardPlayer p1 = scoreCard.P1;
            IScoreCardPlayer p2 = scoreCard.P2;

            ScoreUpdate scoreUpdate;

            // In a best-of-one match whose single game is being played, the points come from each
            // player's first per-game entry. Otherwise the players' current Points are sent. The
            // Byte casts keep only the low eight bits of each value.
            if(scoreCard.BestOf == 1 && scoreCard.GamesPlayed == 1)
            {
                scoreUpdate = new ScoreUpdate(
                    (Byte)p1.Match.GamesWon,
                    (Byte)p1.Match.PointsWonPerGame[0],
                    (Byte)p2.Match.GamesWon,
                    (Byte)p2.Match.PointsWonPerGame[0]);
            }
            else
            {
                scoreUpdate = new ScoreUpdate(
                    (Byte)p1.Match.GamesWon,
                    (Byte)p1.Points,
                    (Byte)p2.Match.GamesWon,
                    (Byte)p2.Points);
            }

            Broadcast(scoreUpdate);
        }

        #endregion

        #region Privates

        /// <summary>
        /// Every PlayerIsAboutToServe from the scene is rebroadcast as P1Serving, whatever the
        /// event holds.
        /// </summary>
        private void P1IsAboutToServe(MatchBroadcastEvents.PlayerIsAboutToServe e)
        {
            Broadcast(new P1Serving());
        }

        #endregion
    }
}
