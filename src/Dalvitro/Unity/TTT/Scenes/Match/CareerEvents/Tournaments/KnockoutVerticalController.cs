/*
 * Drives the knockout bracket that follows the group stage. It builds a KnockoutTree from the
 * group winners, records the human's results, settles the other pairs in each round, and replaces
 * the on-screen bracket for the quarters, semis and final. The tree and view exist only after
 * PrepareForQuarters or a restore, so IsLastMatch, Opponent and the display methods need one of
 * those first. Wins and losses go back through the playerWins and playerLoses callbacks, and play
 * requests go out through requestPlay with the CPU for the current opponent.
 */
#region using

using System;
using System.Collections.Generic;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.MainMenu.ViewModels.Career;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Models;
using Dalvitro.Unity.TTT.Scenes.Match.Models.MatchPlay;
using UnityEngine;
using IDisposable = System.IDisposable;

#endregion

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
    public class KnockoutVerticalController : IGroupBasedKnockoutChildController, IDisposable
    {
        private readonly CareerEventDetails eventDetails;
        private readonly Action playerLoses;
        private readonly Action playerWins;
        private readonly Action<CpuPlayer, IRestartMatches> requestPlay;
        private readonly Action requestQuit;
        private IList<Group> groups;
        private KnockoutTree tree;
        private IVerticalKnockout visualisation;

        public KnockoutVerticalController(
            PlayerCache playerCache,
            KnockoutVerticalControllerGameState state,
            IList<Group> groups,
            CareerEventDetails eventDetails,
            Action requestQuit,
            Action<CpuPlayer, IRestartMatches> requestPlay,
            Action playerLoses,
            Action playerWins) : this(eventDetails, requestQuit, requestPlay, playerLoses, playerWins)
        {
            // A saved tree is rebuilt from player ids. Without one, tree stays null until
            // PrepareForQuarters runs.
            if (state.Tree != null)
            {
                tree = new KnockoutTree(playerCache, state.Tree);
            }

            // The passed groups are kept only if groups had been set when the state was saved;
            // every view below reads them.
            if (state.HasGroups)
            {
                this.groups = groups;
            }

            if (state.Visualisation == null)
            {
                return;
            }
            
            // The saved view value picks the screen to rebuild: 2 for quarters, 3 for semis and 4
            // for the final; any other value throws. Case 2 goes through PrepareForQuarters, which
            // replaces any restored tree with a new one built from the group winners.
            switch (state.Visualisation.Value)
            {
                case 2:
                    Start.With(oc => PrepareForQuarters(groups, oc))
                        .Then(DisplayQuarters)
                        .Run();
                    break;
                case 3:
                    DisplaySemis();
                    break;
                case 4:
                    DisplayFinal();
                    break;
                default:
                    throw new InvalidOperationException("Unrecognised Knockout Vertical Visualisation: " + state.Visualisation);
            }
        }

        /// <summary>
        /// Leaves tree, groups and visualisation unset; PrepareForQuarters or the restoring
        /// constructor supplies them.
        /// </summary>
        public KnockoutVerticalController(CareerEventDetails eventDetails, Action requestQuit, Action<CpuPlayer, IRestartMatches> requestPlay,
            Action playerLoses, Action playerWins)
        {
            this.eventDetails = eventDetails;
            this.requestQuit = requestQuit;
            this.requestPlay = requestPlay;
            this.playerLoses = playerLoses;
            this.playerWins = playerWins;
        }

        public Round CurrentRound => tree.CurrentRound;
        public bool IsLastMatch => tree.IsLastMatch;
        public Player Opponent => tree.CurrentRound.PairWithPlayerIn.Opponent;

        public void DisplayQuarters(Action onComplete)
        {
            // Animates the prepared bracket to the quarters, then enables input.
            Start.With(visualisation.AnimateToQuarters)
                .Then(Context.Input.Enable)
                .Run();
        }
        

        public void Dispose()
        {
            // Only the view is disposed. The tree stays readable afterwards, and the event reads
            // CurrentRound after disposing this controller.
            visualisation.DisposeIfNotNull();
        }

        public void PlayerLostMatch(IScoreCard scoreCard)
        {
            // The tree is not advanced, so CurrentRound stays the round in which the human lost.
            playerLoses();
        }


        public void PlayerWonMatch(IScoreCard scoreCard)
        {
            // The human's opponent is marked defeated first. If the final was just won, the event
            // ends through playerWins. Otherwise the other pairs are settled and the tree
            // advances, and round 2 then shows the semis while round 3 shows the final.
            PlayerWinsAndOpponentLoses();

            if (!tree.HasMoreMatches)
            {
                playerWins();
                return;
            }

            PickWinnerForOtherMatchesInRound();

            tree.AdvanceToNextRound();

            if (tree.CurrentRoundNumber == 2)
            {
                DisplaySemis();
                return;
            }

            if (tree.CurrentRoundNumber == 3)
            {
                DisplayFinal();
            }
        }


        public void PrepareForQuarters(IList<Group> groups, Action onComplete)
        {
            // Each group's winner qualifies in group order. The group holding the human must be
            // found, and if several report HasPlayer, the last one counts. The number of groups
            // must be a power of two for KnockoutTree.
            this.groups = groups;
            var qualifiers = new List<Player>();

            int? indexOfGroupContainingPlayer = null;
            foreach (var group in groups)
            {
                qualifiers.Add(group.GetWinner());
                if (group.HasPlayer)
                {
                    indexOfGroupContainingPlayer = group.Index;
                }
            }

            if (indexOfGroupContainingPlayer == null)
            {
                throw new InvalidOperationException("Could not find player in players entering vertical knockout from group stage.");
            }
            
            tree = new KnockoutTree(qualifiers);
            visualisation = SL.Get<IScreenFactory>().Tournament.CreateKnockoutVerticalForQuarters(eventDetails,
                indexOfGroupContainingPlayer.Value, tree.CurrentRound.PairWithPlayerIn.Index,
                groups, tree.CurrentRound.Pairs, requestQuit, () => {}, OnRequestPlay);

            // onComplete is handed to the view, which lets the event's chain move on to
            // DisplayQuarters.
            visualisation.PrepareForQuarters(onComplete);
        }

        public KnockoutVerticalControllerGameState SaveGameState()
        {
            // A null tree or view is saved as null, so a restore can tell how far the bracket got.
            return new KnockoutVerticalControllerGameState
            {
                Tree = tree == null ? null : tree.SaveGameState(),
                Visualisation = visualisation == null ? null : visualisation.SaveGameState(),
                HasGroups = groups != null
            };
        }

        private void DisplayFinal()
        {
            // Reads rounds 1 to 3, so the tree must already have reached round 3. Pairs[0] of
            // round 3 is the single final pair.
            visualisation = SL.Get<IScreenFactory>().Tournament.CreateKnockoutVerticalForFinal(eventDetails,
                tree.Rounds[2].PairWithPlayerIn.Index, groups,tree.Rounds[1].Pairs, tree.Rounds[2].Pairs, tree.Rounds[3].Pairs[0],
                requestQuit, () => {}, OnRequestPlay);
            
            Start.With(visualisation.PrepareForFinal)
                .Then(visualisation.AnimateToFinal)
                .Then(Context.Input.Enable)
                .Run();
        }

        private void DisplaySemis()
        {
            // Needs rounds 1 and 2. The human's pair index in each round places them in the
            // bracket.
            visualisation = SL.Get<IScreenFactory>().Tournament.CreateKnockoutVerticalForSemis(eventDetails,
                tree.Rounds[1].PairWithPlayerIn.Index, tree.Rounds[2].PairWithPlayerIn.Index,
                groups, tree.Rounds[1].Pairs, tree.Rounds[2].Pairs, requestQuit, () => {}, OnRequestPlay);
            
            Start.With(visualisation.PrepareForSemis)
                .Then(visualisation.AnimateToSemis)
                .Then(Context.Input.Enable)
                .Run();
        }

        private void OnRequestPlay(IRestartMatches restarter)
        {
            // The CPU is chosen from the current opponent's id each time play is requested.
            var cpu = CpuPlayer.FromIndex(Opponent.Id);
            requestPlay(cpu, restarter);
        }

        private void PickWinnerForOtherMatchesInRound()
        {
            // Pairs without the human are settled here. A pair with a padding player marks that
            // player defeated. Otherwise UnityEngine's integer Random.Range(0, 2) picks index 0 or
            // 1 to mark, and the other player stays undefeated for this round.
            foreach (var pair in tree.CurrentRound.Pairs)
            {
                if (pair.HasPlayer)
                {
                    continue;
                }

                var winner = pair.HasPadding ? pair.GetPaddingPlayer() : pair.Players[UnityEngine.Random.Range(0, 2)];
                winner.Defeated(tree.CurrentRoundNumber);
            }
        }

        private void PlayerWinsAndOpponentLoses()
        {
            // Whichever slot holds the human, the other slot is marked defeated with the current
            // round number.
            var pair = tree.CurrentRound.PairWithPlayerIn;
            if (pair.Players[0].IsPlayer)
            {
                pair.Players[1].Defeated(tree.CurrentRoundNumber);
            }
            else
            {
                pair.Players[0].Defeated(tree.CurrentRoundNumber);
            }
        }
    }
}
