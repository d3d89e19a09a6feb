/*
 * This class holds layout data for a player-card screen. The constructor picks a position and
 * rotation for the current card and for the card group according to the player's card tier.
 * SetCards splits four named card children of a parent into the visible ones before the current
 * card and the hidden ones from it onward. HiddenCards and VisibleCards stay null until SetCards
 * runs.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.UI.UnlockNewPlayerCard
{
    public class UnlockNewPlayerCardVM
    {
        public UnlockNewPlayerCardVM(IPlayer player)
        {
            CurrentPlayerCard = player.PlayerCard;
            // A value with no matching case leaves both positions and both rotations at their
            // defaults.
            switch (CurrentPlayerCard)
            {
                case PlayerCards.ClubCard:
                    PlayerCardPosition = new SPoint(220, 313);
                    PlayerCardRotation = -5;
                    CardsRotation = 5;
                    CardsPosition = new SPoint(296,50);
                    break;
                case PlayerCards.NationalCard:
                    PlayerCardPosition = new SPoint(228, 309);
                    PlayerCardRotation = -2.5f;
                    CardsRotation = 3;
                    CardsPosition = new SPoint(278,60);
                    break;
                case PlayerCards.InternationalCard:
                    PlayerCardPosition = new SPoint(237, 305);
                    PlayerCardRotation = 0;
                    CardsRotation = 0;
                    CardsPosition = new SPoint(256, 74);
                    break;
                case PlayerCards.WorldChampCard:
                    PlayerCardPosition = new SPoint(246, 303);
                    PlayerCardRotation = 2.5f;
                    CardsRotation = -2f;
                    CardsPosition = new SPoint(240, 80);
                    break;
            }
        }

        public List<IInstance> HiddenCards { get; private set; }
        public List<IInstance> VisibleCards { get; private set; }
        public Dalvitro.Unity.Point CardsPosition { get; private set; }
        public float CardsRotation { get; private set; }
        public PlayerCards CurrentPlayerCard { get; private set; }
        public SPoint PlayerCardPosition { get; private set; }
        public float PlayerCardRotation { get; private set; }

        public void SetCards(IInstance parent)
        {
            // The order of these names decides the split, and each name must match a PlayerCards
            // value with its Card suffix removed, ignoring case.
            var playerCards = new[] {"club", "national", "international", "worldChamp"};
            var currentCardReached = false;
            VisibleCards = new List<IInstance>();
            HiddenCards = new List<IInstance>();
            foreach (var cardStr in playerCards)
            {
                var lowercaseCardStr = cardStr.ToLower();
                // For WorldChampCard, "Card" is found at index 10, which leaves "WorldChamp",
                // lowercased to "worldchamp" to match the lowercased "worldChamp". A value without
                // "Card" gives -1, and Remove then throws.
                var index = CurrentPlayerCard.ToString().IndexOf("Card", StringComparison.Ordinal);
                var trimmedValue = CurrentPlayerCard.ToString().Remove(index).ToLower();
                // Once the current card is met, it and every later name go to HiddenCards; for
                // NationalCard, club is visible while national, international and worldChamp are
                // hidden.
                if (currentCardReached == false && trimmedValue != lowercaseCardStr)
                {
                    VisibleCards.Add(parent.FindChild(cardStr));
                }
                else
                {
                    currentCardReached = true;
                    HiddenCards.Add(parent.FindChild(cardStr));
                }
            }
        }
    }
}
