/*
 * Runs the player's side of a knockout tournament on a horizontal bracket. It builds a
 * KnockoutTree either fresh from a player list or from saved state, and can redraw the round that
 * was on screen when the state was saved. After each win of the player, the opponent is marked
 * defeated and the other pairs in the round are settled at random. The tree then advances a round
 * and the matching bracket view is built and animated. The view's play request is turned into a
 * CpuPlayer and handed to the caller, while the final win goes to the playerWins callback.
 */
namespace Dalvitro.Unity.TTT.UI.Knockout.Horizontal
{
    using System;
    using Dalvitro.Unity.Extensions;
    using System.Collections.Generic;
    using DTO;
    using Extensions;
    using Scenes.MainMenu.ViewModels.Career;
    using Scenes.Match.CareerEvents.Tournaments;
    using Scenes.Match.Controllers;
    using Scenes.Match.Models;
    using Player = Scenes.Match.CareerEvents.Tournaments.Player;
    using Scenes.Match.Models.MatchPlay;
    using Translations.Screens.Widget;
    using UnityEngine;

    public class KnockoutHorizontalController : IDisposable
    {
        private readonly CareerEventDetails eventDetails;
        private readonly Action playerWins;
        private readonly Action<CpuPlayer, IRestartMatches> requestPlay;
        private readonly Action requestQuit;
        private readonly KnockoutTree tree;
        private readonly IKnockoutHorizontalTranslations translations;
        /// <summary>
        /// Stays null until one of the Display methods runs, so a controller made from a player
        /// list holds no view yet.
        /// </summary>
        private KnockoutHorizontalVisualisation visualisation;

        /// <summary>
        /// Restores a controller from SaveGameState output. If a view was showing, it redraws the
        /// view for the saved round number (2 to 5) and throws on any other value.
        /// </summary>
        public KnockoutHorizontalController(
            PlayerCache playerCache,
            KnockoutHorizontalControllerGameState state,
            CareerEventDetails eventDetails,
            Action requestQuit,
            Action<CpuPlayer, IRestartMatches> requestPlay,
            Action playerWins,
            IKnockoutHorizontalTranslations translations)
        {
            this.eventDetails = eventDetails;
            this.requestQuit = requestQuit;
            this.requestPlay = requestPlay;
            this.playerWins = playerWins;
            this.translations = translations;

            tree = new KnockoutTree(playerCache, state.Tree);

            // A null Visualisation means no view was showing when the state was saved, so nothing
            // is redrawn.
            if (state.Visualisation == null)
            {
                return;
            }

            switch (state.Visualisation.Value)
            {
                case 2:
                    DisplayRound2();
                    break;
                case 3:
                    DisplayQuarters();
                    break;
                case 4:
                    DisplaySemis();
                    break;
                case 5:
                    DisplayFinal();
                    break;
                default:
                    throw new InvalidOperationException("Unrecognised Knockout Horizontal Visualisation: " + state.Visualisation);
            }
        }

        /// <summary>
        /// Starts a new tournament from the given players. No view is built until the player wins a
        /// match and the tree advances.
        /// </summary>
        public KnockoutHorizontalController(
            CareerEventDetails eventDetails,
            IList<Player> players,
            Action requestQuit,
            Action<CpuPlayer, IRestartMatches> requestPlay,
            Action playerWins,
            IKnockoutHorizontalTranslations translations)
        {
            this.eventDetails = eventDetails;
            this.requestQuit = requestQuit;
            this.requestPlay = requestPlay;
            this.playerWins = playerWins;
            this.translations = translations;

            tree = new KnockoutTree(players);
        }

        public Round CurrentRound
        {
            get { return tree.CurrentRound; }
        }

        public bool IsLastMatch
        {
            get { return tree.IsLastMatch; }
        }

        /// <summary>
        /// Taken from the pair in the current round that contains the player, so it changes after
        /// each AdvanceToNextRound.
        /// </summary>
        public Player Opponent
        {
            get { return tree.CurrentRound.PairWithPlayerIn.Opponent; }
        }

        public void Dispose()
        {
            visualisation.DisposeIfNotNull();
        }

        /// <summary>
        /// Records the player's win. If the tree has no more matches, it reports victory through
        /// playerWins and stays on the current round. Otherwise it settles the rest of the round,
        /// advances, and shows the new round's bracket.
        /// </summary>
        public void PlayerWonMatch(IScoreCard scoreCard)
        {
            PlayerWinsAndOpponentLoses();

            if (!tree.HasMoreMatches)
            {
                playerWins.Invoke();
                return;
            }

            // The other pairs must be settled before AdvanceToNextRound, so that the next round is
            // built from decided matches.
            PickWinnerForOtherMatchesInRound();

            tree.AdvanceToNextRound();
            // Only rounds 2 to 5 have a view, and any other number shows nothing, with no
            // exception as the restoring constructor would throw.
            switch (tree.CurrentRoundNumber)
            {
                case 2:
                    DisplayRound2();
                    break;
                case 3:
                    DisplayQuarters();
                    break;
                case 4:
                    DisplaySemis();
                    break;
                case 5:
                    DisplayFinal();
                    break;
            }
        }

        /// <summary>
        /// The stored visualisation value is what the restoring constructor switches on, with null
        /// meaning no view.
        /// </summary>
        public KnockoutHorizontalControllerGameState SaveGameState()
        {
            return new KnockoutHorizontalControllerGameState
            {
                Tree = tree.SaveGameState(),
                Visualisation = visualisation == null ? (int?) null : visualisation.SaveGameState()
            };
        }

        /// <summary>
        /// The final view takes the pairs of rounds 1 to 4, the index of the player's pair in round
        /// 4, and the single pair of round 5. Rounds are indexed from 1.
        /// </summary>
        private void DisplayFinal()
        {
            var viewModel = KnockoutHorizontalViewModel.CreateForFinal(
                eventDetails,
                tree.Rounds[4].PairWithPlayerIn.Index,
                tree.Rounds[1].Pairs,
                tree.Rounds[2].Pairs,
                tree.Rounds[3].Pairs,
                tree.Rounds[4].Pairs,
                tree.Rounds[5].Pairs[0],
                translations);
            
            // The empty action fills a callback slot of the view that this controller does not act
            // on.
            visualisation = new KnockoutHorizontalVisualisation(viewModel, requestQuit, () => { }, OnRequestPlay, translations);

            // Input is re-enabled only after the prepare and animate steps have run in order.
            Chains.Start
                .With(visualisation.PrepareForFinal)
                .Then(visualisation.AnimateToFinal)
                .Then(Context.Input.Enable)
                .Run();
        }

        /// <summary>
        /// Like the other Display methods, this passes the pairs of every round up to the one
        /// shown. The player's pair index is given for the previous round and the shown one, here
        /// rounds 2 and 3.
        /// </summary>
        private void DisplayQuarters()
        {
            var viewModel = KnockoutHorizontalViewModel.CreateForQuarters(
                eventDetails,
                tree.Rounds[2].PairWithPlayerIn.Index,
                tree.Rounds[3].PairWithPlayerIn.Index,
                tree.Rounds[1].Pairs,
                tree.Rounds[2].Pairs,
                tree.Rounds[3].Pairs,
                translations);

            visualisation = new KnockoutHorizontalVisualisation(viewModel, requestQuit, () => { }, OnRequestPlay, translations);

            Chains.Start
                .With(visualisation.PrepareForQuarters)
                .Then(visualisation.AnimateToQuarters)
                .Then(Context.Input.Enable)
                .Run();
        }

        private void DisplayRound2()
        {
            var viewModel = KnockoutHorizontalViewModel.CreateForRound2(
                eventDetails, 
                tree.Rounds[1].PairWithPlayerIn.Index, 
                tree.Rounds[2].PairWithPlayerIn.Index,
                tree.Rounds[1].Pairs,
                tree.Rounds[2].Pairs,
                translations);
            
            visualisation = new KnockoutHorizontalVisualisation(viewModel, requestQuit, () => { }, OnRequestPlay, translations);

            Chains.Start
                .With(visualisation.PrepareForRound2)
                .Then(visualisation.AnimateToRound2)
                .Then(Context.Input.Enable)
                .Run();
        }

        private void DisplaySemis()
        {
            var viewModel = KnockoutHorizontalViewModel.CreateForSemis(
                eventDetails,
                tree.Rounds[3].PairWithPlayerIn.Index,
                tree.Rounds[4].PairWithPlayerIn.Index,
                tree.Rounds[1].Pairs,
                tree.Rounds[2].Pairs,
                tree.Rounds[3].Pairs,
                tree.Rounds[4].Pairs,
                translations);

            visualisation = new KnockoutHorizontalVisualisation(viewModel, requestQuit, () => { }, OnRequestPlay, translations);

            Chains.Start
                .With(visualisation.PrepareForSemis)
                .Then(visualisation.AnimateToSemis)
                .Then(Context.Input.Enable)
                .Run();
        }

        /// <summary>
        /// Converts the current opponent's Id into a CpuPlayer with CpuPlayer.FromIndex before
        /// asking the caller to start the match.
        /// </summary>
        private void OnRequestPlay(IRestartMatches restarter)
        {
            var opponent = CpuPlayer.FromIndex(Opponent.Id);
            requestPlay.Invoke(opponent, restarter);
        }

        /// <summary>
        /// Pairs that contain the player are skipped, since PlayerWinsAndOpponentLoses has already
        /// decided them. For each other pair, one player is picked: the padding player if the pair
        /// has padding, otherwise a random slot. Random.Range with int arguments excludes the upper
        /// bound, so the slot is 0 or 1.
        /// </summary>
        private void PickWinnerForOtherMatchesInRound()
        {
            foreach (var pair in tree.CurrentRound.Pairs)
            {
                if (pair.HasPlayer)
                {
                    continue;
                }

                var winner = pair.HasPadding
                    ? pair.GetPaddingPlayer()
                    : pair.Players[UnityEngine.Random.Range(0, 2)];

                // The value passed is the current round number minus one, so in round 3 Defeated
                // receives 2.
                winner.Defeated(tree.CurrentRoundNumber - 1);
            }
        }

        /// <summary>
        /// The player may sit in either slot of its pair. Whichever slot is not the player is
        /// marked defeated, with the same round number minus one used in
        /// PickWinnerForOtherMatchesInRound.
        /// </summary>
        private void PlayerWinsAndOpponentLoses()
        {
            var pair = tree.CurrentRound.PairWithPlayerIn;
            if (pair.Players[0].IsPlayer)
            {
                pair.Players[1].Defeated(tree.CurrentRoundNumber - 1);
            }
            else
            {
                pair.Players[0].Defeated(tree.CurrentRoundNumber - 1);
            }
        }
    }
}
