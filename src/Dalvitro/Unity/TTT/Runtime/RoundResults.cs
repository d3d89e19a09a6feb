/*
 * Builds per-round display data: RoundResult wraps the first two players as PlayerEntry objects,
 * each highlighted when its optional MB equals the round index.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime
{
    public class RoundResults
    {
        public sealed class RoundResult
        {
            // Constructors
            public RoundResult(int index, IList<OMC> players)
            {
                Players = new PlayerEntry[2];
                // The list needs at least two players; any after the second are ignored.
                for (int o = 0; o < 2; o++)
                {
                    Players[o] = new PlayerEntry(index, players[o]);
                }
            }

            // Properties
            public PlayerEntry[] Players { get; private set; }
        }

        public sealed class PlayerEntry
        {
            // Constructors
            public PlayerEntry(int index, OMC player)
            {
                Name = player.UB;
                // With MB null, IsHighlighted keeps its default false; for index 3, an MB of 3
                // gives true and 4 gives false.
                if (player.MB.HasValue)
                {
                    IsHighlighted = index == player.MB.Value;
                }
                IsActive = player.TB;
            }

            // Properties
            public bool IsHighlighted { get; private set; }
            public bool IsActive { get; private set; }
            public string Name { get; private set; }
        }
    }
}
