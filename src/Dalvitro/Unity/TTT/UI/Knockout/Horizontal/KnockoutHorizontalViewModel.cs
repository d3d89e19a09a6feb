/*
 * Holds what the horizontal knockout screen needs for one stage of a 32-entrant bracket: the pairs
 * of every round reached so far, ticker text, next-match names, a trophy strategy and two camera
 * indexes. Each CreateFor factory calls the previous round's factory with zeros for the earlier
 * indexes. It then fills its own round and overwrites the ticker and indexes. The view places the
 * camera at PreviousLookAtIndex in its PrepareFor method and moves it to CurrentLookAtIndex in its
 * AnimateTo method.
 */
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career.TrophyStrategies;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;

namespace Dalvitro.Unity.TTT.UI.Knockout.Horizontal {
    using Pair = Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments.Pair;

    public class KnockoutHorizontalViewModel : KnockoutViewModelBase {
        /// <summary>
        /// Index of the current round's match the camera flies to; for the final it stays 0, as set
        /// by CreateForSemis.
        /// </summary>
        public int CurrentLookAtIndex {
            get;
            private set;
        }

        public CareerEventDetails EventDetails {
            get;
            private set;
        }

        public PairsViewModel Final {
            get;
            private set;
        }

        /// <summary>
        /// Set by SetNextPlayers with the user's entrant first; it keeps an earlier round's value
        /// when the latest pair has no user entrant.
        /// </summary>
        public string NextMatchPlayer1 {
            get;
            private set;
        }

        public string NextMatchPlayer2 {
            get;
            private set;
        }

        /// <summary>
        /// Index into the previous round's array; it keeps its default 0 for round 1, whose view
        /// does not read it.
        /// </summary>
        public int PreviousLookAtIndex {
            get;
            private set;
        }

        public PairsViewModel[] Quarters {
            get;
            private set;
        }

        public PairsViewModel[] Round1 {
            get;
            private set;
        }

        public PairsViewModel[] Round2 {
            get;
            private set;
        }

        public PairsViewModel[] Semis {
            get;
            private set;
        }

        public string TickerText {
            get;
            private set;
        }

        public ITrophyStrategy TrophyStrategy {
            get;
            private set;
        }

        /// <summary>
        /// The lists must hold at least the counts read here (16, 8, 4 and 2 pairs), or indexing
        /// throws; any extra entries are ignored.
        /// </summary>
        public static KnockoutHorizontalViewModel CreateForRound1(CareerEventDetails details, int index, IList<Pair> round1, IKnockoutHorizontalTranslations translations) {
            var model = new KnockoutHorizontalViewModel { EventDetails = details };

            model.TickerText = translations.Start.Text.Fill(details.NameWithoutArticle);

            // 16 pairs means 32 entrants. The first PairsViewModel argument is the round position,
            // 0 here and rising by one per round to 4 for the final.
            model.Round1 = new PairsViewModel[16];

            model.CurrentLookAtIndex = index;

            var zero = 0;

            for(var i = 0; i < 16; i++) {
                var players = round1[i].Players;

                model.Round1[i] = new PairsViewModel(zero, players);
            }

            SetNextPlayers(model, round1[index]);

            // Only these three career levels get a strategy. For any other level TrophyStrategy
            // stays null, and that null is passed to the tree view.
            if(details.CareerLevel == CareerLevel.Club) {
                model.TrophyStrategy = new HorizontalClubTrophyStrategy();
            } else if(details.CareerLevel == CareerLevel.National) {
                model.TrophyStrategy = new HorizontalNationalTrophyStrategy();
            } else if(details.CareerLevel == CareerLevel.International) {
                model.TrophyStrategy = new HorizontalInternationalTrophyStrategy();
            }

            return model;
        }

        public static KnockoutHorizontalViewModel CreateForRound2(CareerEventDetails details, int round1Index, int round2Index, IList<Pair> round1, IList<Pair> round2, IKnockoutHorizontalTranslations translations) {
            // Builds round 1 first; its ticker, look-at index and next players are then
            // overwritten for round 2.
            var model = CreateForRound1(details, round1Index, round1, translations);

            model.TickerText = translations.Round2.Text.Fill(details.NameWithoutArticle);
            model.Round2     = new PairsViewModel[8];

            model.PreviousLookAtIndex = round1Index;
            model.CurrentLookAtIndex  = round2Index;

            var one = 1;

            for(var i = 0; i < 8; i++) {
                var players = round2[i].Players;

                model.Round2[i] = new PairsViewModel(one, players);
            }

            SetNextPlayers(model, round2[round2Index]);

            return model;
        }

        public static KnockoutHorizontalViewModel CreateForQuarters(CareerEventDetails details, int round2Index, int quarterIndex, IList<Pair> round1, IList<Pair> round2, IList<Pair> quarters, IKnockoutHorizontalTranslations translations) {
            var model = CreateForRound2(details, 0, 0, round1, round2, translations);

            model.TickerText         = translations.Quarters.Text.Fill(details.NameWithoutArticle);
            model.CurrentLookAtIndex = quarterIndex;
            model.PreviousLookAtIndex = round2Index;

            model.Quarters = new PairsViewModel[4];

            var two = 2;

            for(var i = 0; i < 4; i++) {
                var players = quarters[i].Players;

                model.Quarters[i] = new PairsViewModel(two, players);
            }

            SetNextPlayers(model, quarters[quarterIndex]);

            return model;
        }

        /// <summary>
        /// Example: CreateForSemis(details, 2, 1, ...) calls CreateForQuarters with 0, 0, which in
        /// turn calls CreateForRound2 and CreateForRound1 with zeros. Previous then becomes 2 and
        /// Current 1, so the camera starts over quarter 2 and flies to semi 1.
        /// </summary>
        public static KnockoutHorizontalViewModel CreateForSemis(CareerEventDetails details, int quarterIndex, int semiIndex, IList<Pair> round1, IList<Pair> round2, IList<Pair> quarters, IList<Pair> semis, IKnockoutHorizontalTranslations translations) {
            var model = CreateForQuarters(details, 0, 0, round1, round2, quarters, translations);

            model.TickerText         = translations.Semi.Text.Fill(details.NameWithoutArticle);
            model.CurrentLookAtIndex = semiIndex;
            model.PreviousLookAtIndex = quarterIndex;

            model.Semis = new PairsViewModel[2];

            var       three        = 3;

            for(var i = 0; i < 2; i++) {
                var players = semis[i].Players;

                model.Semis[i] = new PairsViewModel(three, players);
            }

            SetNextPlayers(model, semis[semiIndex]);

            return model;
        }

        /// <summary>
        /// The final is one pair, so only PreviousLookAtIndex (the semi to start from) is set.
        /// </summary>
        public static KnockoutHorizontalViewModel CreateForFinal(CareerEventDetails details, int semiIndex, IList<Pair> round1, IList<Pair> round2, IList<Pair> quarters, IList<Pair> semis, Pair final, IKnockoutHorizontalTranslations translations) {
            var model = CreateForSemis(details, 0, 0, round1, round2, quarters, semis, translations);

            model.TickerText          = translations.Final.Text.Fill(details.NameWithoutArticle);
            model.PreviousLookAtIndex = semiIndex;

            var       four      = 4;

            model.Final = new PairsViewModel(four, final.Players);

            SetNextPlayers(model, final);

            return model;
        }

        /// <summary>
        /// Puts the user's entrant first: for a pair (opponent, user), Player1 gets the user's long
        /// name and Player2 the opponent's. If neither entrant IsPlayer, both names stay as an
        /// earlier round left them.
        /// </summary>
        private static void SetNextPlayers(KnockoutHorizontalViewModel model, Pair pair) {
            if(pair.Players[0].IsPlayer) {
                model.NextMatchPlayer1 = pair.Players[0].LongName;
                model.NextMatchPlayer2 = pair.Players[1].LongName;

                return;
            }

            if(pair.Players[1].IsPlayer) {
                model.NextMatchPlayer1 = pair.Players[1].LongName;
                model.NextMatchPlayer2 = pair.Players[0].LongName;
            }
        }
    }
}
