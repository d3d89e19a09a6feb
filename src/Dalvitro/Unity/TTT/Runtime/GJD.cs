/*
 * Keeps the running score of a two-sided match and converts it to and from the YUD, ZUD, AVD and
 * BVD data records. GJD holds two FJD sides plus two fixed integers. Each FJD owns the points of
 * the game in progress (EB), a DJD history of finished games and an EJD set of counters with a
 * mark flag. Callers drive a side through its FJD methods: SB adds a point, RB and PB close the
 * current game as a win or a loss, and the others bump EJD counters. Every FJD action except JB,
 * NB and OB clears the EJD mark afterwards.
 */
using System.Collections.Generic;
using System.Linq;


namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class GJD : ZID {
        /// <summary>
        /// One side of the match. EB holds the points of the game in progress; it is moved into
        /// DB's history and reset to zero when the game is closed by PB (a loss) or RB (a win).
        /// </summary>
        public sealed class FJD : AJD {
            /// <summary>
            /// Completed-game history for one side. EB counts the games this side lost and GB the
            /// games it won. IB is the sum of the points this side held at the end of each game,
            /// and HB keeps those points in order.
            /// </summary>
            public sealed class DJD : BJD {
                /// <summary>
                /// Points of each finished game in completion order; grows by one per MB or NB call
                /// and is never trimmed.
                /// </summary>
                private readonly List<int> gamePoints;

                public DJD() {
                    this.gamePoints = new List<int>();
                }
                /// <summary>
                /// Rebuilds the history from a saved AVD, pairing BB with EB (losses), CB with GB
                /// (wins) and DB with IB (points sum), the same pairing LB writes. The points array
                /// is copied into a new list, so later MB and NB calls do not change data.EB.
                /// </summary>
                public DJD(AVD data) {
                    this.gamePoints = new List<int>(data.EB);

                    this.EB = data.BB;
                    this.GB = data.CB;
                    this.IB = data.DB;
                }

                public int EB {
                    get; private set;
                }
                public int FB {
                    // Total finished games; for example 3 losses and 5 wins give 8.
                    get { return (this.EB + this.GB); }
                }
                public int GB {
                    get; private set;
                }
                public int IB {
                    get; private set;
                }
                int[] BJD.HB {
                    // Builds a new array on every read, so callers cannot change the stored
                    // history through it.
                    get { return this.gamePoints.ToArray(); }
                }
                public bool JB {
                    // True only with strictly more wins than losses; an even record such as 4–4
                    // gives false.
                    get { return (this.GB > this.EB); }
                }

                /// <summary>
                /// Snapshot for saving, read back by the AVD constructor.
                /// </summary>
                public AVD LB() {
                    var result = new AVD();

                    result.BB = this.EB;
                    result.CB = this.GB;
                    result.DB = this.IB;
                    result.EB = this.gamePoints.ToArray();

                    return result;
                }
                /// <summary>
                /// Records a lost game: the points go into both the total and the history, then the
                /// loss is counted. For example, with IB 10 and history [4, 6], MB(3) gives IB 13,
                /// history [4, 6, 3] and EB one higher.
                /// </summary>
                public void MB(int points) {
                    this.IB += points;
                    this.gamePoints.Add(points);

                    this.EB++;
                }
                /// <summary>
                /// Same as MB, but counts a win instead of a loss.
                /// </summary>
                public void NB(int points) {
                    this.IB += points;
                    this.gamePoints.Add(points);

                    this.GB++;
                }
            }
            public sealed class EJD : CJD {
                /// <summary>
                /// Set by OB and cleared by SB; UB reads it to decide whether HB also advances.
                /// </summary>
                private bool marked = false;

                public EJD() {
                }
                public EJD(BVD data) {
                    this.marked = data.AB;
                    this.HB = data.BB;
                    this.IB = data.CB;
                    this.JB = data.DB;
                    this.KB = data.EB;
                    this.LB = data.FB;
                    this.MB = data.GB;
                }

                public int HB {
                    get; private set;
                }
                public int IB {
                    get; private set;
                }
                public int JB {
                    get; private set;
                }
                public int KB {
                    get; private set;
                }
                public int LB {
                    get; private set;
                }
                public int MB {
                    get; private set;
                }

                public BVD NB() {
                    var result = new BVD();

                    result.AB = this.marked;
                    result.BB = this.HB;
                    result.CB = this.IB;
                    result.DB = this.JB;
                    result.EB = this.KB;
                    result.FB = this.LB;
                    result.GB = this.MB;

                    return result;
                }

                public void OB() {
                    this.marked = true;
                }
                public void PB() {
                    this.KB++;
                }
                public void QB() {
                    this.LB++;
                }
                public void RB() {
                    this.IB++;
                }
                public void SB() {
                    this.marked = false;
                }
                public void TB() {
                    this.JB++;
                }
                /// <summary>
                /// MB advances on every call, but HB advances only while the mark is set. The mark
                /// is not cleared here.
                /// </summary>
                public void UB() {
                    if(this.marked) {
                        this.HB++;
                    }

                    this.MB++;
                }
            }

            /// <summary>
            /// Restores a side from a ZUD; data.AB becomes the points of the game in progress.
            /// </summary>
            public FJD(ZUD data) {
                this.EB = data.AB;
                this.DB = new DJD(data.BB);
                this.FB = new EJD(data.CB);
            }
            public FJD() {
                this.DB = new DJD();
                this.FB = new EJD();
            }

            public int EB {
                get; private set;
            }
            public DJD DB {
                get; private set;
            }
            public EJD FB {
                get; private set;
            }
            BJD AJD.DB {
                get { return this.DB; }
            }
            CJD AJD.FB {
                get { return this.FB; }
            }

            public ZUD IB() {
                var result = new ZUD();

                result.AB = this.EB;
                result.BB = this.DB.LB();
                result.CB = this.FB.NB();

                return result;
            }

            /// <summary>
            /// Changes no state.
            /// </summary>
            public void JB() {
            }

            public void KB() {
                this.FB.PB();
                this.FB.SB();
            }
            public void LB() {
                this.FB.SB();
            }
            public void MB() {
                this.FB.QB();
                this.FB.SB();
            }
            /// <summary>
            /// Sets the EJD mark. Only OB consumes it, and any later KB, LB, MB, PB, QB, RB or SB
            /// call clears it first.
            /// </summary>
            public void NB() {
                this.FB.OB();
            }
            public void OB() {
                this.FB.UB();
            }

            /// <summary>
            /// Closes the current game as a loss. EB is stored in the history before it is zeroed,
            /// so these two steps must keep this order.
            /// </summary>
            public void PB() {
                this.DB.MB(this.EB);

                this.EB = 0;

                this.FB.SB();
            }

            public void QB() {
                this.FB.RB();
                this.FB.SB();
            }

            /// <summary>
            /// Closes the current game as a win, storing EB before zeroing it, just as PB does for
            /// a loss.
            /// </summary>
            public void RB() {
                this.DB.NB(this.EB);

                this.EB = 0;

                this.FB.SB();
            }

            /// <summary>
            /// Scores one point in the current game and also counts it in EJD.JB.
            /// </summary>
            public void SB() {
                this.EB++;

                this.FB.TB();
                this.FB.SB();
            }
        }


        private int primaryValue;
        private int secondaryValue;


        public GJD(YUD data) {
            this.HB = data.AB;
            this.IB = data.BB;
            this.FB = new FJD(data.CB);
            this.GB = new FJD(data.DB);
        }
        /// <summary>
        /// The parameter order is reversed: the first argument sets IB and the second sets HB.
        /// </summary>
        public GJD(int secondary, int primary) {
            this.HB = primary;
            this.IB = secondary;
            this.FB = new FJD();
            this.GB = new FJD();
        }

        /// <summary>
        /// Sum of both sides' recorded wins; for example, 2 and 3 give 5.
        /// </summary>
        public int JB {
            get {
                return (this.GB.DB.GB + this.FB.DB.GB);
            }
        }
        public int HB {
            get { return this.primaryValue; }
            private set { this.primaryValue = value; }
        }
        public int IB {
            get { return this.secondaryValue; }
            private set { this.secondaryValue = value; }
        }
        public FJD FB {
            get; private set;
        }
        public FJD GB {
            get; private set;
        }

        AJD ZID.FB {
            get { return this.FB; }
        }
        AJD ZID.GB {
            get { return this.GB; }
        }

        /// <summary>
        /// Snapshot for saving; the YUD constructor reads the same fields back.
        /// </summary>
        public YUD EB() {
            var result = new YUD();

            result.AB = this.HB;
            result.BB = this.IB;
            result.CB = this.FB.IB();
            result.DB = this.GB.IB();

            return result;
        }
    }
}
