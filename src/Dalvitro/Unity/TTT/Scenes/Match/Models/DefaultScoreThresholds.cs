/*
 * Maps a supported first-to points target to fixed tie-break, winner, sudden-death and death
 * thresholds, and derives majority and match game counts from the best-of value.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.Models;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
    public class DefaultScoreThresholds : IScoreThresholds
    {
        public DefaultScoreThresholds(int firstTo, int bestOf)
        {
            // Only 1, 3, 5, 7, 9 and 11 are accepted; any other value throws ArgumentException.
            switch (firstTo)
            {
                case 1:
                    // For first to 1, TieBreak and SuddenDeath are 99, far above the winning score
                    // of 1.
                    TieBreak = 99;
                    Winner = 1;
                    SuddenDeath = 99;
                    Death = 1;
                    break;
                case 3:
                    TieBreak = 2;
                    Winner = 3;
                    SuddenDeath = 5;
                    Death = 6;
                    break;
                case 5:
                    TieBreak = 4;
                    Winner = 5;
                    SuddenDeath = 7;
                    Death = 8;
                    break;
                case 7:
                    TieBreak = 6;
                    Winner = 7;
                    SuddenDeath = 10;
                    Death = 11;
                    break;
                case 9:
                    TieBreak = 8;
                    Winner = 9;
                    SuddenDeath = 12;
                    Death = 13;
                    break;
                case 11:
                    TieBreak = 10;
                    Winner = 11;
                    SuddenDeath = 15;
                    Death = 16;
                    break;
                default:
                    throw new ArgumentException("We don't support first to: " + firstTo);
            }
            // Integer division: bestOf 5 gives 5/2 = 2, plus 1 = 3 games to win, so MatchGame is
            // 2. An even bestOf of 4 also gives 3.
            MajorityGame = (bestOf / 2) + 1;
            MatchGame = MajorityGame - 1;
        }

        /// <summary>
        /// Death alone has a protected setter, so subclasses can change it.
        /// </summary>
        public int Death { get; protected set; }
        public int MajorityGame { get; private set; }
        public int MatchGame { get; private set; }
        public int TieBreak { get; private set; }
        public int SuddenDeath { get; private set; }
        public int Winner { get; private set; }
    }
}
