/*
 * League schedule for exactly six players, playing five rounds of three matches each. It is built
 * either from a player list or from saved state.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.Tournaments
{
    using System;
    using System.Collections.Generic;
    using DTO;

    public class SixPlayerLeagueSchedule : NPlayerLeagueSchedule
    {
        public SixPlayerLeagueSchedule(PlayerCache playerCache, NPlayerLeagueScheduleGameState state)
            : base(playerCache, state)
        {
        }

        public SixPlayerLeagueSchedule(IList<Player> players)
            : base(players, 5)
        {
            // The base constructor has already run with this list by the time this count check
            // throws.
            if (players.Count != 6) {
                throw new InvalidOperationException("A six player league schedule must have six players! Not " + players.Count);
            }
        }

        /// <summary>
        /// Each letter appears once per round, and over rounds one to five each of the fifteen
        /// pairs meets exactly once. For example, A plays B, E, D, C and then F. Any other round
        /// number returns null.
        /// </summary>
        protected override LeagueMatch[] GetMatchesForRound(int round)
        {
            switch (round) {
                case 1:
                    return new[] {
                        GetLeagueMatchFor("AB"), GetLeagueMatchFor("CD"), GetLeagueMatchFor("EF")
                    };
                case 2:
                    return new[] {
                        GetLeagueMatchFor("AE"), GetLeagueMatchFor("BC"), GetLeagueMatchFor("DF")
                    };
                case 3:
                    return new[] {
                        GetLeagueMatchFor("AD"), GetLeagueMatchFor("BE"), GetLeagueMatchFor("CF")
                    };
                case 4:
                    return new[] {
                        GetLeagueMatchFor("AC"), GetLeagueMatchFor("BF"), GetLeagueMatchFor("DE")
                    };
                case 5:
                    return new[] {
                        GetLeagueMatchFor("AF"), GetLeagueMatchFor("BD"), GetLeagueMatchFor("CE")
                    };
                default:
                    return null;
            }
        }
    }
}
