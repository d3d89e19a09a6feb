/*
 * Builds a fixed round-robin schedule for exactly six competitors: five rounds of three two-letter
 * pairings, turned into competitions by ParseCompetition. Across the five rounds each of the
 * fifteen possible pairs appears exactly once, and every letter A–F appears once per round.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using UnityEngine;

    public sealed class SixPlayerLeagueSchedule : LeagueSchedule {

        public SixPlayerLeagueSchedule(UniversalGameId universalGameID, SeasonId seasonID) : base(universalGameID, seasonID) { }
        public SixPlayerLeagueSchedule(IList<Competitor> competitors) : base(competitors, 5) { // this constructor must be used for 6-man competition, with a max rnd number of 5
            // The count check runs only after the base constructor has already received the list.
            if (competitors.Count != 6)
                throw new System.InvalidOperationException("A six player league schedule must have six players! Not " + competitors.Count);
        }

        /// <summary>
        /// Rounds are numbered from 1; any value outside 1–5 falls through to null rather than
        /// throwing.
        /// </summary>
        protected override Competition[] GenerateRound(int rnd) {
        switch (rnd) {
          case 1:
            return new []{this.ParseCompetition("AB"), this.ParseCompetition("CD"), this.ParseCompetition("EF")};
          case 2:
            return new []{this.ParseCompetition("AE"), this.ParseCompetition("BC"), this.ParseCompetition("DF")};
          case 3:
            return new []{this.ParseCompetition("AD"), this.ParseCompetition("BE"), this.ParseCompetition("CF")};
          case 4:
            return new []{this.ParseCompetition("AC"), this.ParseCompetition("BF"), this.ParseCompetition("DE")};
          case 5:
            return new []{this.ParseCompetition("AF"), this.ParseCompetition("BD"), this.ParseCompetition("CE")};
          // Changing any pairing must keep each letter once per round and each pair once overall.
          default:
            return null;
          }
        }
    }
}
