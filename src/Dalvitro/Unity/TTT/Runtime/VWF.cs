/*
 * Turns an array of win values into everything the trophies-won view needs: matched JIC entries,
 * one UWF row per shown reward, "+n" totals for boosts and reputation, a title and a set of layout
 * offsets. The constructor does all the work once, and every property has a private setter, so a
 * VWJ does not change afterwards. The layout count gwc selects one of six fixed layouts in the
 * offset and panel-size tables, which TWF reads to place its root, panel, icon line and continue
 * button.
 */
using System.Collections.Generic;
using System.Linq;

using Lanrimex.Core;

using UnityEngine;

using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Contains data necessary for creating a Rewards dialog view.
    /// </summary>
    public sealed class VWJ {
        string boostText;
        float buttonOffset;
        float dialogOffset;
        int panelSize;
        string reputationText;
        UWF[] rewards;
        float iconOffset;
        JWF title;

        /// <summary>
        /// Contains data necessary for creating a Reward row line in a Rewards dialog view.
        /// </summary>
        public sealed class UWF {
            readonly IVC type;
            string rewardName;
            string rewardPrize;

            /// <summary>
            /// Instantiates an instance of the <see cref="UWF"/> class.
            /// </summary>
            /// <param name="idx">One of many types of rewards defined in <see cref="IVC"/>.</param>
            /// <param name="name">The name of the reward.</param>
            /// <param name="prize">The reward amount.</param>
            public UWF(IVC idx, string name, string prize) {
                type = idx;
                EB = name;
                FB = prize;
            }
            /// <summary>
            /// Atlas rect for the reward's type; any type other than Gold or Reputation, including
            /// unlisted ones, gets the Boost rect.
            /// </summary>
            public Rect DB {
                get {
                    switch(type) {
                    case IVC.Boost:
                        return FVE.BB.IB;
                    case IVC.Gold:
                        return FVE.GB.IB;
                    case IVC.Reputation:
                        return FVE.DB.IB;
                    default:
                        return FVE.BB.IB;
                    }
                }
            }
            public string EB {
                get { return rewardName; }
                private set { rewardName = value; }
            }
            public string FB {
                get { return rewardPrize; }
                private set { rewardPrize = value; }
            }
        }
        /// <summary>
        /// Instantiates an instance of the <see cref="VWJ"/> class.
        /// </summary>
        /// <param name="wins">An array of correct answer counts.</param>
        /// <param name="t">An <see cref="RUF"/> containing translations for the data.</param>
        public VWJ(int[] wins, RUF t) {
            // gwc fixes both how many rows are built and which entry of each layout table is used.
            int gwc = CDG.BB(wins.Length, 6);
            int bosts = 0;
            int reps = 0;

            // The totals go by ref because CreateRewards sums them in the same pass that builds
            // the rows.
            XB = CreateRewards(wins, gwc, ref bosts, ref reps);
            // A total of 3 gives "+3"; zero gives "+0".
            SB = "+" + bosts;
            WB = "+" + reps;
            TB = GetButtonOffset(gwc);
            UB = GetDialogOffset(gwc);
            VB = GetPanelSize(gwc);
            YB = GetIconOffset(gwc);
            ZB = GetTitle(gwc, t);
        }
        /// <summary>
        /// Output follows the order of AJC.FB(), not of wins; each entry of wins equal to a match's
        /// IB adds that match, so a repeated win value adds it again.
        /// </summary>
        static IEnumerable<JIC> SelectWins(ICollection<int> wins) {
            JIC[] selected = new JIC[wins.Count];
            int idx = 0;

            foreach(var match in AJC.FB()) {
                foreach(int w in wins) {
                    if(match.IB == w) {
                        selected[idx++] = match;
                    }
                }
            }

            return selected;
        }
        /// <summary>
        /// Cases 1 to 5 have their own values; any other count, including 0 and anything above 5,
        /// takes the default, the largest layout. For three rows the tables give button 279, dialog
        /// offset 90, panel 11 and icon offset 230.
        /// </summary>
        static float GetButtonOffset(int wins) {
            switch(wins) {
            case 1:
                return 209f;
            case 2:
                return 248f;
            case 3:
                return 279f;
            case 4:
                return 317f;
            case 5:
                return 371f;
            default:
                return 407f;
            }
        }
        static float GetDialogOffset(int wins) {
            switch(wins) {
            case 1:
                return 130f;
            case 2:
                return 100f;
            case 3:
                return 90f;
            case 4:
                return 80f;
            case 5:
                return 70f;
            default:
                return 30f;
            }
        }
        static int GetPanelSize(int wins) {
            switch(wins) {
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
        /// Keeps the boost and reputation line just under the rows TWF stacks at 100 + 40·i: three
        /// rows end at 100 + 2·40 + 40 = 220 with icons at 230, and one row ends at 140 with icons
        /// at 160.
        /// </summary>
        static float GetIconOffset(int wins) {
            switch(wins) {
            case 1:
                return 160f;
            case 2:
                return 196f;
            case 3:
                return 230f;
            case 4:
                return 267f;
            case 5:
                return 320f;
            default:
                return 355f;
            }
        }

        /// <summary>
        /// A single win uses t.BB unchanged; any other count uses t.AB passed through LB with that
        /// count.
        /// </summary>
        static JWF GetTitle(int wins, RUF t) {
            if(wins == 1) {
                return t.BB;
            }
            else {
                JWF tx = t.AB;
                return tx.LB(wins);
            }
        }

        /// <summary>
        /// Every ordered entry adds to both totals, boosts by whatever total.AB returns for its
        /// type and reputation by its LB, but only the first count entries get a row, so the totals
        /// can include rewards that are not shown.
        /// </summary>
        static UWF[] CreateRewards(int[] wins, int count, ref int boosts, ref int reps) {
            ROB total = new ROB();
            UWF[] rewards = new UWF[count];
            var gws = SelectWins(wins);
            JIC[] ordered = Order(gws);

            for(int i = 0; i < ordered.Length; i++) {
                var gw = ordered[i];

                boosts += total.AB(gw.HB);
                reps += gw.LB;

                if(i < count) {
                    rewards[i] = new UWF(
                        idx: gw.HB, 
                        name: gw.KB, 
                        prize: gw.NB);
                }
            }

            return rewards;
        }

        /// <summary>
        /// Entries with JB true come first, then by HB's numeric value compared as text, so 10
        /// sorts before 2; OrderBy is stable, so ties keep the AJC.FB() order.
        /// </summary>
        static JIC[] Order(IEnumerable<JIC> src) {
            return src.OrderByDescending(_ => _.JB ? "1" : "0").ThenBy(_ => ((int)_.HB).ToString()).ToArray();
        }

        #region Properties
        public string SB {
            get { return boostText; }
            private set { boostText = value; }
        }
        public float TB {
            get { return buttonOffset; }
            private set { buttonOffset = value; }
        }
        public float UB {
            get { return dialogOffset; }
            private set { dialogOffset = value; }
        }
        public int VB {
            get { return panelSize; }
            private set { panelSize = value; }
        }
        public string WB {
            get { return reputationText; }
            private set { reputationText = value; }
        }
        public UWF[] XB {
            get { return rewards; }
            private set { rewards = value; }
        }
        public float YB {
            get { return iconOffset; }
            private set { iconOffset = value; }
        }
        public JWF ZB {
            get { return title; }
            private set { title = value; }
        }
        #endregion
    }
}
