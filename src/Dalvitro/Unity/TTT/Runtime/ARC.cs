/*
 * Turns a list of achievement ids into the values an award panel displays. The constructor matches
 * the ids against the KAC.FB catalogue, sorts the matches, and totals their points and bonus into
 * "+N" strings. It keeps only the first count matches as ZQC slots. Every layout value (heights,
 * spacing, font size, title and two offsets) then depends on count alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class ARC {
        public ARC(Int32[] ids) {
            // count sets the size of YB and drives every layout choice below. The layout tables
            // list counts 1 to 5 and give their default values for any other count.
            var count = GK.CB(ids.Length, 6);
            var points = 0;
            var bonus = 0;
            var calculator = new VFB();
            YB = new ZQC[count];
            var achievements = FindAchievements(ids);
            var sorted = Sort(achievements);
            // Points and bonus add up over every sorted match, including those beyond count that
            // get no slot. If there are fewer matches than count, the trailing YB slots stay null.
            for (var i = 0; i < sorted.Length; i++) {
                var achievement = sorted[i];
                points += calculator.AB(achievement.HB);
                bonus += achievement.LB;
                if (i < count) {
                    YB[i] = new ZQC(achievement.HB, achievement.KB, achievement.NB);
                }
            }
            // Both totals get a leading plus, so 40 points gives "+40" and a zero bonus gives
            // "+0".
            TB = "+" + points;
            XB = "+" + bonus;
            UB = GetPanelHeight(count);
            VB = GetRowSpacing(count);
            WB = GetFontSize(count);
            ZB = GetFrameHeight(count);
            AC = GetTitle(count);
            // BC and CC are the only values with just two cases: 152 and 264 for a single
            // achievement, 10 lower for any other count.
            BC = count == 1 ? 152 : 142;
            CC = count == 1 ? 264 : 254;
        }

        /// <summary>
        /// The result has at most one slot per id, filled in catalogue order. An id missing from the
        /// catalogue gives no entry, and an id listed twice gives two entries.
        /// </summary>
        private static IEnumerable<TZB> FindAchievements(ICollection<Int32> ids) {
            // Slots that stay unfilled remain null and are filtered out. The Where is lazy and
            // only runs when Sort enumerates it.
            var result = new TZB[ids.Count];
            var index = 0;
            foreach (var achievement in KAC.FB()) {
                foreach (var id in ids) {
                    if (achievement.IB == id) {
                        result[index++] = achievement;
                    }
                }
            }
            return result.Where(a => a != null);
        }

        /// <summary>
        /// Panel height grows with count, from 167 for one achievement to 362 for any count outside
        /// 1 to 5.
        /// </summary>
        private static Single GetPanelHeight(Int32 count) {
            switch (count) {
                case 1:
                    return 167;
                case 2:
                    return 203;
                case 3:
                    return 234;
                case 4:
                    return 272;
                case 5:
                    return 326;
                default:
                    return 362;
            }
        }

        /// <summary>
        /// Row spacing shrinks as count grows, from 130 down to 70, with 30 for any other count.
        /// </summary>
        private static Single GetRowSpacing(Int32 count) {
            switch (count) {
                case 1:
                    return 130;
                case 2:
                    return 100;
                case 3:
                    return 90;
                case 4:
                    return 80;
                case 5:
                    return 70;
                default:
                    return 30;
            }
        }

        /// <summary>
        /// Font size rises with count, from 9 to 14, with 15 by default.
        /// </summary>
        private static Int32 GetFontSize(Int32 count) {
            switch (count) {
                case 1:
                    return 9;
                case 2:
                    return 10;
                case 3:
                    return 11;
                case 4:
                    return 12;
                case 5:
                    return 14;
                default:
                    return 15;
            }
        }

        /// <summary>
        /// Frame height is a few units under the panel height for the same count, for example 160
        /// against 167 for one.
        /// </summary>
        private static Single GetFrameHeight(Int32 count) {
            switch (count) {
                case 1:
                    return 160;
                case 2:
                    return 196;
                case 3:
                    return 230;
                case 4:
                    return 267;
                case 5:
                    return 320;
                default:
                    return 355;
            }
        }

        /// <summary>
        /// Only a count of exactly 1 gets the singular title. Every other count, zero included,
        /// passes the plural template and count to JK.BB.
        /// </summary>
        private static String GetTitle(Int32 count) {
            switch (count) {
                case 1:
                    return "You won an achievement!";
                default:
                    return JK.BB("You won {0} achievements!", new Object[] { count });
            }
        }

        /// <summary>
        /// Entries with JB set come first, because the order is descending and "1" sorts after "0".
        /// Ties are ordered by HB's integer value compared as text, so 12 sorts before 3.
        /// </summary>
        private static TZB[] Sort(IEnumerable<TZB> achievements) {
            return achievements.OrderByDescending(p => p.JB ? "1" : "0").ThenBy(p => ((Int32)p.HB).ToString()).ToArray();
        }

        public String TB { get; private set; }
        public Single UB { get; private set; }
        public Single VB { get; private set; }
        public Int32 WB { get; private set; }
        public String XB { get; private set; }
        public ZQC[] YB { get; private set; }
        public Single ZB { get; private set; }
        public String AC { get; private set; }
        public Single BC { get; private set; }
        public Single CC { get; private set; }

        /// <summary>
        /// Holds one displayed slot: its BRC kind, a title in GB, a description in HB, and an EB
        /// type that is typeof(CRC) for every kind.
        /// </summary>
        public sealed class ZQC {
            private readonly BRC kind;

            private String title;

            private String description;

            public ZQC(BRC achievementKind, String titleText, String descriptionText) {
                kind = achievementKind;
                GB = titleText;
                HB = descriptionText;
                EB = typeof(CRC);
            }

            public Type EB { get; private set; }

            /// <summary>
            /// Kind BB and any unlisted kind both map to VR.BB.IB.
            /// </summary>
            public Rect FB {
                get {
                    switch (kind) {
                        case BRC.BB:
                            return VR.BB.IB;
                        case BRC.CB:
                            return VR.GB.IB;
                        case BRC.DB:
                            return VR.DB.IB;
                        default:
                            return VR.BB.IB;
                    }
                }
            }

            public String GB {
                get => title;
                set => title = value;
            }

            public String HB {
                get => description;
                set => description = value;
            }
        }
    }
}
