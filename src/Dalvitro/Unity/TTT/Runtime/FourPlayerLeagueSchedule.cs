namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A round robin league for a league of 4 players.
    /// </summary>
    public sealed class FourPlayerLeagueSchedule : LeagueSchedule
    {
        public FourPlayerLeagueSchedule(League parent, LeagueScheduleState state) : base(parent, state) {
        }

        /// <summary>
        /// Four player constructor.
        /// </summary>
        /// <param name="players">The players of the league.</param>
        /// <exception cref="System.InvalidOperationException">Thrown when less or more players are specified.</exception>
        public FourPlayerLeagueSchedule(System.Collections.Generic.IList<Player> players) : base(players, 3) {
            // Runs only after base(players, 3) has finished, so a list of any size reaches the
            // base constructor before being refused.
            if (((System.Collections.Generic.ICollection<Player>)players).Count != 4) {
                throw new System.InvalidOperationException(
                    "A four player league schedule must have four players! Not " +
                    ((System.Collections.Generic.ICollection<Player>)players).Count);
            }
        }

        /// <summary>
        /// Return the pair(s) which play for a given round.
        /// </summary>
        /// <param name="round">The round number.</param>
        /// <returns>The pairs.</returns>
        protected override Pairing[] GetRoundPairings(int round) {
            int roundNumber = round;

            switch (roundNumber)
            {
                // Each letter plays once per round, and the six pairs AB, CD, AC, BD, AD, BC each
                // occur once across the three rounds.
                case 1:
                    return new Pairing[] { GetPairing("AB"), GetPairing("CD") };
                case 2:
                    return new Pairing[] { GetPairing("AC"), GetPairing("BD") };
                case 3:
                    return new Pairing[] { GetPairing("AD"), GetPairing("BC") };
                // Rounds count from 1; 0 or above 3 gives null.
                default:
                    return null;
            }
        }
    }
}
