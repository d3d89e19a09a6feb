/*
 * Tracks which of two players hit last and which must return next. Every hit swaps the two roles.
 * Every completed point gives the serve back to player2. MeetThePlayers must come before
 * SetServer, because choosing the receiver depends on both stored players.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.MostReturns {
    public class MostReturnsPlayerTracker {
        Player hitter;
        Player player1;
        Player player2;
        Player receiver;
        public Player Hitter { get { return hitter; } }
        public Player Receiver { get { return receiver; } }
        public Player Server { get; private set; }

        /// <summary>
        /// A non-null player who is not the current receiver makes this throw. A null player swaps
        /// the roles anyway. For example, after SetServer(p2) the hitter is p2 and the receiver is
        /// p1; BallHit(p1) then makes p1 the hitter and p2 the receiver.
        /// </summary>
        public void BallHit(Player player) {
            if (player != null && player != receiver) { // in null case the hitter will still swap with receiver
                throw new InvalidOperationException(
                    "The hitter should have hit the last ball. Expected [" + receiver + "] but was [" + player + "]."
                );
            }
            SwapPlayers(ref hitter, ref receiver);
        }

        public void MeetThePlayers(Player player1, Player player2) {
            this.player1 = player1;
            this.player2 = player2;
        }

        public void PointComplete() {
            SetServer(player2);
        }

        public void SetServer(Player server) {
            Server = hitter = server;
            receiver        = NotThe(server);
        }

        /// <summary>
        /// Returns player2 when given player1, and returns player1 for any other value, including
        /// null.
        /// </summary>
        Player NotThe(Player player) { return player != player1 ? player1 : player2; }

        static void SwapPlayers(ref Player playerA, ref Player playerB) {
            Player tmp = playerA;
            playerA = playerB;
            playerB = tmp;
        }
    }
}
