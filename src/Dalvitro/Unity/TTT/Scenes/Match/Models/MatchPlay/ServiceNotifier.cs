/*
 * Turns "this player is about to serve" and "this player has served" calls into separate events
 * for player 1 and player 2. Until SetPlayers has supplied both players, both calls do nothing.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay
{
    public class ServiceNotifier
    {
        /// <summary>
        /// Each event starts with an empty handler, so raising it never hits a null delegate.
        /// </summary>
        public event GeneralAnnouncement Player1Served = () => { };
        public event GeneralAnnouncement Player2Served = () => { };
        public event GeneralAnnouncement Player1ToServe = () => { };
        public event GeneralAnnouncement Player2ToServe = () => { };

        public void SetPlayers(IPlayer player1, IPlayer player2)
        {
            this.player1 = player1;
            this.player2 = player2;
        }

        public void Serving(IPlayer player)
        {
            if (player1 == null || player2 == null) return;

            // Comparison is by reference; a player matching neither raises no event.
            if (player == player1)
                Player1ToServe();
            else if (player == player2)
                Player2ToServe();
        }

        public void Served(IPlayer player)
        {
            if (player1 == null || player2 == null) return;

            if (player == player1)
                Player1Served();
            else if (player == player2)
                Player2Served();
        }

        private IPlayer player1;
        private IPlayer player2;
    }
}
