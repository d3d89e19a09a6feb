/*
 * Wraps one UW ball for a team. The constructor loads a color table, builds a HAF from the ball's
 * LB and SB plus the team, finds the table index whose CB equals the ball's NB, and creates a BZB
 * from the ball. Its properties have private setters that are used only in the constructor. LB and
 * PB forward to the ball, MB, NB and OB read from JPB.VB, and QB and RB look up entries in the
 * color table by index. SB maps a position onto the range 0 to 1.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A {
    public sealed class WWE {
        private readonly HAB[] colors;
        private HAF individualBall;
        private int colorIndex;
        private UW ball;
        private BZB ballState;
        private bool active;
        public WWE(UW ball, QAB team, bool active = true) {
            IB = ball;
            // Must run before SelectColor, which scans this array.
            colors = LoadColors();
            GB = new HAF(ball.LB, team, ball.SB);
            // If no entry matches, HB keeps its default value of 0.
            SelectColor(ball.NB);
            KB = active;
            JB = BZB.IB(ball);
        }
       public HAF GB {
            get {
                return individualBall;
            }
            private set {
                individualBall = value;
            }
        }
        public int HB {
            get {
                return colorIndex;
            }
            private set {
                colorIndex = value;
            }
        }
        public UW IB {
            get {
                return ball;
            }
            private set {
                ball = value;
            }
        }
        public BZB JB {
            get {
                return ballState;
            }
            private set {
                ballState = value;
            }
        }
        public bool KB {
            get {
                return active;
            }
            private set {
                active = value;
            }
        }

        public string LB {
            get {
                return IB.OB;
            }
        }
        public string MB {
            get {
                return JPB.VB.AB;
            }
        }
        public int NB {
            get {
                return JPB.VB.BB;
            }
        }
        public int OB {
            get {
                return JPB.VB.CB;
            }
        }
        public ushort PB {
            get {
                return IB.SB;
            }
        }
        /// <summary>
        /// index must lie between 0 and colors.Length - 1, otherwise the array access throws
        /// IndexOutOfRangeException.
        /// </summary>
        public ushort QB(int index) {
            return colors[index].CB;
        }
        public string RB(int index) {
            return colors[index].DB;
        }
        public float SB(float position) {
            // Positions at or past the upper bound give 1, and positions at or below the lower
            // bound give 0. Between them the result is the distance above the lower bound divided
            // by a span built from both bounds, so it rises linearly with position.
            if (position >= (float)NG.BB(NG.BB(291f))) {
                return 1f;
            }
            if (position <= -(float)NG.BB(NG.BB(295f))) {
                return 0f;
            }
            return (position - -(float)NG.BB(NG.BB(295f))) / (float)NG.BB(NG.BB((float)(291f - -(float)NG.BB(NG.BB(295f)))));
        }
        private HAB[] LoadColors() {
            FAB loaded = OD.DB<FAB>();
            FAB manager = loaded;
            // These ids are passed as one array to DB on the FAB from OD.DB. HB, QB and RB index
            // into the array that DB returns.
            int[] ids = 
            {
                0,
                11,
                14,
                15,
                21,
                22,
                32,
                40,
                45,
                46,
                49,
                56,
                60,
                61,
                66,
                245,
                75,
                76,
                83,
                86,
                99,
                100,
                102,
                103,
                106,
                108,
                109,
                111,
                119,
                129,
                134,
                143,
                156,
                158,
                165,
                172,
                174,
                176,
                177,
                44,
                181,
                192,
                246,
                197,
                199,
                203,
                118,
                206,
                212,
                213,
                215,
                218,
                225,
                230,
                231,
                232,
                233,
                247,
                250,
                249
            };
            return manager.DB(ids);
        }
        private void SelectColor(ushort colorId) {
            // The loop does not stop on a match, so when CB values repeat, the last matching index
            // wins.
            for (int i = 0; i < colors.Length; i++) {
                if (colors[i].CB == colorId) {
                    HB = i;
                }
            }
        }
    }
}
