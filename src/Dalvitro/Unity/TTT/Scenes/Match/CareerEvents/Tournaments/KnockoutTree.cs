/*
 * Holds a single-elimination bracket as rounds numbered from 1, each built from the previous
 * round's winners. It can be saved as player ids and round states and rebuilt from them.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.TTT.DTO;

#endregion

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
    public class KnockoutTree
    {
        private readonly int numberOfRounds;
        private readonly IList<Player> players;

        /// <summary>
        /// The player count must be a power of two. Eight players give log2 = 3 rounds, while six
        /// give about 2.58 and throw.
        /// </summary>
        private static int GetNumerOfRounds(ICollection<Player> players)
        {
            var logBase2 = Math.Log(players.Count)/Math.Log(2);
            var numberOfRounds = (int) logBase2;
            if (logBase2 != numberOfRounds)
            {
                throw new InvalidOperationException("The number of players must result in an integer number of rounds.");
            }

            return numberOfRounds;
        }

        public KnockoutTree(PlayerCache playerCache, KnockoutEventTreeGameState state)
        {
            // Saved rounds were written without null slots, so entry i goes back into slot i + 1.
            // This relies on the saved rounds running contiguously from round 1.
            players = playerCache.ArrayFromIds(state.Players);
            numberOfRounds = state.NumberOfRounds;
            CurrentRoundNumber = state.CurrentRoundNumber;
            // Rounds are indexed by their number and slot 0 is never filled, so the array has one
            // more slot than there are rounds.
            Rounds = new Round[numberOfRounds + 1];
            
            for (var i = 0; i < state.Rounds.Length; i++)
            {
                Rounds[i + 1] = new Round(playerCache, state.Rounds[i]);
            }

            CurrentRound = Rounds[CurrentRoundNumber];
        }
        public KnockoutTree(IList<Player> players)
        {
            this.players = players;
            numberOfRounds = GetNumerOfRounds(players);
            Rounds = new Round[numberOfRounds + 1];
            // CurrentRoundNumber starts at 0, so this moves to round 1, which holds every player.
            CurrentRoundNumber++;
            CurrentRound = Rounds[CurrentRoundNumber] = new Round(CurrentRoundNumber, players);
        }

        public Round CurrentRound { get; private set; }
        public int CurrentRoundNumber { get; private set; }
        public Round[] Rounds { get; private set; }
        
        /// <summary>
        /// False once the final is current. AdvanceToNextRound may only be called while this is
        /// true, or it indexes past the end of Rounds.
        /// </summary>
        public bool HasMoreMatches => CurrentRoundNumber < numberOfRounds;

        public bool IsLastMatch => CurrentRoundNumber == numberOfRounds;

        public void AdvanceToNextRound()
        {
            var winners = CurrentRound.GetWinners();
            CurrentRoundNumber++;
            CurrentRound = Rounds[CurrentRoundNumber] = new Round(CurrentRoundNumber, winners);
        }

        public KnockoutEventTreeGameState SaveGameState()
        {
            return new KnockoutEventTreeGameState
            {
                CurrentRoundNumber = CurrentRoundNumber,
                NumberOfRounds = numberOfRounds,
                Rounds = Rounds.Where(r => r != null).Select(r => r.SaveGameState()).ToArray(),
                Players = players.Select(p => p.Id).ToArray()
            };
        }
    }
}
