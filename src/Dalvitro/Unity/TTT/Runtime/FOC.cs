/*
 * Builds a bracket view of a knockout tournament with 16, 8, 4, 2 and 1 matches, numbered as
 * rounds 0 to 4 for EOC.COC. Each factory for a later stage first calls the one for the stage
 * before. It then overwrites the welcome text DC, the current match TB, the previous match YB and
 * the two player names, and fills its own round array. Names come from whichever player in the
 * chosen match has TB set.
 */
using System.Collections.Generic;
using UnityEngine;
using Lanrimex.Unity.Core.YJ;
using OPC.PPC;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class FOC : EOC {
        public int TB { get; private set; }
        public SVB UB { get; private set; }
        public EOC.COC VB { get; private set; }
        public string WB { get; private set; }
        public string XB { get; private set; }
        public int YB { get; private set; }
        public EOC.COC[] ZB { get; private set; }
        public EOC.COC[] AC { get; private set; }
        public EOC.COC[] BC { get; private set; }
        public EOC.COC[] CC { get; private set; }
        public string DC { get; private set; }
        public DVB EC { get; private set; }

        /// <summary>
        /// firstRound needs at least 16 entries, and matchIndex must index one of them. EC is set
        /// only for three tournament GB values and stays unset otherwise.
        /// </summary>
        public static FOC NB(SVB tournament, int matchIndex, IList<CDB> firstRound) {
            var schedule = new FOC();
            schedule.UB = tournament;
            schedule.DC = JK.BB(
                    "Welcome to the {0}. Good luck!",
                    tournament.JB);
            schedule.AC = new EOC.COC[16];
            schedule.TB = matchIndex;
            for(int i = 0; i < 16; i++) {
                var players = firstRound[i].KB;
                schedule.AC[i] = new EOC.COC(0, players);
            }
            ApplyPlayerNames(schedule, firstRound[matchIndex]);
            if(tournament.GB == SZB.DB) {
                schedule.EC = new FVB();
            } else if(tournament.GB == SZB.BB) {
                schedule.EC = new IVB();
            } else if(tournament.GB == SZB.CB) {
                schedule.EC = new GVB();
            }
            return schedule;
        }
        public static FOC OB(
                SVB tournament,
                int previousMatchIndex,
                int matchIndex,
                IList<CDB> firstRound,
                IList<CDB> secondRound) {
            // Passing previousMatchIndex makes NB take names from the first-round match just
            // played; TB from that call is overwritten below.
            var schedule = NB(tournament, previousMatchIndex, firstRound);
            schedule.DC = JK.BB(
                    "Round 2 of the {0}.",
                    tournament.JB);
            schedule.BC = new EOC.COC[8];
            schedule.YB = previousMatchIndex;
            schedule.TB = matchIndex;
            for(int i = 0; i < 8; i++) {
                var players = secondRound[i].KB;
                schedule.BC[i] = new EOC.COC(1, players);
            }
            ApplyPlayerNames(schedule, secondRound[matchIndex]);
            return schedule;
        }
        public static FOC PB(SVB tournament, 
                int previousMatchIndex, 
                int matchIndex, 
                IList<CDB> firstRound, 
                IList<CDB> secondRound, 
                IList<CDB> quarterFinals) {
            // Earlier stages are rebuilt with index 0, so only their round arrays are kept. TB and
            // YB are overwritten below, and the names are replaced whenever the chosen
            // quarter-final has a player with TB set.
            var schedule = OB(tournament, 0, 0, firstRound, secondRound);
            schedule.DC = JK.BB(
                    "The Quarter Finals of the {0}.",
                    tournament.JB);
            schedule.TB = matchIndex;
            schedule.YB = previousMatchIndex;
            schedule.ZB = new EOC.COC[4];
            for(int i = 0; i < 4; i++) {
                var players = quarterFinals[i].KB;
                schedule.ZB[i] = new EOC.COC(2, players);
            }
            ApplyPlayerNames(schedule, quarterFinals[matchIndex]);
            return schedule;
        }
        public static FOC QB(SVB tournament, 
                int previousMatchIndex, 
                int matchIndex, 
                IList<CDB> firstRound, 
                IList<CDB> secondRound, 
                IList<CDB> quarterFinals, 
                IList<CDB> semiFinals) {
            // Same pattern as PB: lower stages are rebuilt with index 0, and only their arrays
            // matter afterwards.
            var schedule = PB(tournament, 0, 0, firstRound, secondRound, quarterFinals);
            schedule.DC = JK.BB(
                    "The Semi Finals of the {0}.",
                    tournament.JB);
            schedule.TB = matchIndex;
            schedule.YB = previousMatchIndex;
            schedule.CC = new EOC.COC[2];
            for(int i = 0; i < 2; i++) {
                var players = semiFinals[i].KB;
                schedule.CC[i] = new EOC.COC(3, players);
            }
            ApplyPlayerNames(schedule, semiFinals[matchIndex]);
            return schedule;
        }
        public static FOC RB(SVB tournament,
                int previousMatchIndex,
                IList<CDB> firstRound,
                IList<CDB> secondRound,
                IList<CDB> quarterFinals,
                IList<CDB> semiFinals,
                CDB final) {
            // The final takes no match index, so TB stays 0 from this QB call.
            var schedule = QB(tournament, 0, 0, firstRound, secondRound, quarterFinals, semiFinals);
            schedule.DC = JK.BB(
                    "The Final of the {0}. Good luck!",
                    tournament.JB);
            schedule.YB = previousMatchIndex;
            // Round 4 is a single COC held in VB rather than an array.
            schedule.VB = new EOC.COC(4, final.KB);
            ApplyPlayerNames(schedule, final);
            return schedule;
        }
        /// <summary>
        /// The player with TB set becomes WB and the other becomes XB; the first player wins if
        /// both are set. If neither is set, WB and XB keep their earlier values, which are null on
        /// the first call.
        /// </summary>
        private static void ApplyPlayerNames(FOC schedule, CDB match) {
            if(match.KB[0].TB) {
                schedule.WB = match.KB[0].UB;
                schedule.XB = match.KB[1].UB;
            } else if(match.KB[1].TB) {
                schedule.WB = match.KB[1].UB;
                schedule.XB = match.KB[0].UB;
            }
        }
    }
}
