/*
 * Holds the lobby screen's view data: the matchmaking card's model and both players' card data,
 * built from IPlayer objects.
 */
using System;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.TTT.UI.Temp;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
using Dalvitro.Unity.TTT.UI.Widget.Cards;

namespace Dalvitro.Unity.TTT.UI.Multiplayer.LocalLobby
{
    public class LocalLobbyVM : IDisposable
    {
        public LocalLobbyVM(IPlayer player1, IMatchMakingCardTranslations translations)
        {
            MatchMakingCard = new MatchMakingCardVM(translations);
            P1Data = PlayerCardData.From(player1);
        }

        public MatchMakingCardVM MatchMakingCard { get; private set; }
        public PlayerCardData P1Data { get; private set; }
        /// <summary>
        /// Null until P2Ready runs; the view reads it when it builds the second card, so P2Ready
        /// here must be called first.
        /// </summary>
        public PlayerCardData P2Data { get; private set; }

        public void Dispose()
        {
            MatchMakingCard.Dispose();
        }

        public void P2Ready(IPlayer player2)
        {
            P2Data = PlayerCardData.From(player2);
        }
    }
}
