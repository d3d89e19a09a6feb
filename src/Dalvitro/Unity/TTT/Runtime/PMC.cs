/*
 * Builds the data for a standings table in either a group stage or a knockout stage. Each public
 * factory starts from a private builder that fixes four numeric and flag settings. That builder
 * fills TB with one OMC row per member returned by aGroup.DC. The "finished" factories then find
 * the member flagged TB. They turn its position in EC() order into an ordinal and write the
 * summary texts WB and ZB through JK.BB.
 */
using System;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PMC
    {
        /// <summary>
        /// The constructor is private, so PMC instances come only from the factory methods below,
        /// each with a fixed set of values.
        /// </summary>
        private PMC(int aGB, int aHB, int aIB, bool aJB)
        {
            SB = aGB;
            UB = aHB;
            VB = aIB;
            RB = aJB;
        }

        #region Factory

        /// <summary>
        /// The message template is filled by JK.BB with the match number and group name; the "of 3"
        /// count is fixed in the text.
        /// </summary>
        public static PMC NB(BDB aGroup, string aGroupName, int aMatchNumber)
        {
            var result = CreateGroupStage(aGroup);
            result.ZB = JK.BB("Match {0} of 3 in the {1} Group Stage.", aMatchNumber, aGroupName);
            return result;
        }

        public static PMC OB(BDB aGroup)
        {
            var result = CreateGroupStage(aGroup, true);

            // EC() is read once into a list so that IndexOf and Count in the texts below describe
            // the same snapshot; the rank is simply the member's position in that order.
            var allMembers = aGroup.EC().ToList();
            var dude = allMembers.FirstOrDefault(member => member.TB);
            // When no member has TB set, the table is returned with WB and ZB left unassigned.
            if (dude == null)
            {
                return result;
            }

            // For example, the flagged member at index 2 gets rank 2, which RankToString turns
            // into "3rd".
            var dudesRank = allMembers.IndexOf(dude);
            var dudesRankString = RankToString(dudesRank);

            result.WB = JK.BB("{0} finished {1} (of {2})", dude.OB, dudesRankString, allMembers.Count);
            result.ZB = JK.BB("You finished the Group Stage in {0} place.", dudesRankString);

            // Only first place gets the knockout suffix; every other rank keeps the plain
            // sentence.
            if (dudesRank == 0)
            {
                result.ZB = result.ZB + " On to the Knockouts!";
            }

            return result;
        }

        public static PMC PB(BDB aGroup, string aStageName, int aMatchNumber)
        {
            var result = CreateKnockout(aGroup);
            // Match 5 gets the last-match wording; any other number, including one above 5, gets
            // the "Match n of 5" text.
            result.ZB = aMatchNumber != 5
                ? JK.BB("Match {0} of 5 in the {1}.", aMatchNumber, aStageName)
                : JK.BB("It's the last match in the {0}. Good luck!", aStageName);
            return result;
        }

        public static PMC QB(BDB aGroup, string aStageName)
        {
            var result = CreateKnockout(aGroup, true);

            var allMembers = aGroup.EC().ToList();
            var dude = allMembers.FirstOrDefault(member => member.TB);
            if (dude == null)
            {
                return result;
            }

            var dudesRank = allMembers.IndexOf(dude);
            var dudesRankString = RankToString(dudesRank);

            result.WB = JK.BB("{0} finished {1} (of {2})", dude.OB, dudesRankString, allMembers.Count);
            result.ZB = JK.BB("You finished {0} in the {1}.", dudesRankString, aStageName);

            // Only the winner's sentence gets "Congratulations! " prefixed; other ranks keep the
            // plain text.
            if (dudesRank == 0)
            {
                result.ZB = "Congratulations! " + result.ZB;
            }

            return result;
        }

        private static PMC CreateGroupStage(BDB aGroup, bool aFinished = false)
        {
            var result = new PMC(
                80,
                120,
                15,
                false
            );

            // aFinished is passed through to DC, and each member is wrapped in an OMC and copied
            // into a fixed array.
            result.TB = aGroup.DC(aFinished).Select(member => new OMC(member)).ToArray();

            return result;
        }

        private static PMC CreateKnockout(BDB aGroup, bool aFinished = false)
        {
            var result = new PMC(
                12,
                54,
                17,
                true
            );

            result.TB = aGroup.DC(aFinished).Select(member => new OMC(member)).ToArray();

            return result;
        }

        #endregion

        #region Table functions

        /// <summary>
        /// Indexes 0 to 4 map to their ordinals, and any other value falls to "6th"; for example,
        /// rank 7 also yields "6th".
        /// </summary>
        private static string RankToString(int aRank)
        {
            switch (aRank)
            {
                case 0: return "1st";
                case 1: return "2nd";
                case 2: return "3rd";
                case 3: return "4th";
                case 4: return "5th";
                default: return "6th";
            }
        }

        #endregion

        #region Internals

        /// <summary>
        /// A row snapshot of one entry: six stat values from aEntry.VB are turned into strings by
        /// concatenating them with "", and three values are copied from the entry itself.
        /// </summary>
        public sealed class OMC
        {
            public OMC(OLC aEntry)
            {
                var s = aEntry.VB;
                JB = "" + s.HB;
                LB = "" + s.IB;
                NB = "" + s.JB;
                PB = "" + s.KB;
                QB = "" + s.LB;
                RB = "" + s.MB;

                KB = aEntry.NB;
                OB = aEntry.OB;
                MB = aEntry.TB;
            }

            public string JB { get; private set; }

            public int KB { get; private set; }

            public string LB { get; private set; }

            public bool MB { get; private set; }

            public string NB { get; private set; }

            public string OB { get; private set; }

            public string PB { get; private set; }

            public string QB { get; private set; }

            public string RB { get; private set; }
        }

        #endregion

        #region Exed-Off Properties

        public bool RB { get; private set; }

        public int SB { get; private set; }

        public OMC[] TB { get; private set; }

        public int UB { get; private set; }

        public int VB { get; private set; }

        /// <summary>
        /// WB, XB and YB have public setters, unlike the other properties; the factories here set
        /// only WB, so XB and YB stay unset until a caller assigns them.
        /// </summary>
        public string WB { get; set; }

        public string XB { get; set; }

        public string YB { get; set; }

        public string ZB { get; private set; }

        #endregion
    }
}
