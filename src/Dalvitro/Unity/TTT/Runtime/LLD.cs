/*
 * Looks up named scene objects and wraps them for the runtime. ToExisting finds a GameObject by
 * name and throws AL when none exists, so every property built on it fails on a missing object;
 * only the Table/NET lookup returns null instead. HLD creates and stores new world objects, while
 * the other properties repeat the lookup on every read without caching. The JLD groups list fixed
 * subsets of the table part lookups.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public static class LLD
    {
        #region Static Methods

        /// <summary>
        /// Each call runs GameObject.Find and creates a new MN from the object's name and a WJ
        /// built from its layer, so two reads give two separate wrappers.
        /// </summary>
        private static QD ToExisting(string name)
        {
            GameObject go = GameObject.Find(name);

            if (go == null)
            {
                throw new AL("Could not find instance with id: " + name);
            }

            return new MN(go, go.name, new WJ(go.layer));
        }

        #endregion

        #region Nested Types

        public static class HLD
        {
            #region Static Properties

            public static VMD EB { get; private set; }

            public static WLD FB { get; private set; }

            public static QD GB { get; private set; }

            public static QD HB { get; private set; }

            #endregion

            #region Static Methods

            /// <summary>
            /// Builds the rotate world, wraps it in WLD and that in VMD, and stores all three; each
            /// call replaces the stored ones.
            /// </summary>
            public static VMD IB()
            {
                GB = new WM("CameraWorldRotate", null, null);
                FB = new WLD(GB);
                EB = new VMD(FB);
                return EB;
            }

            /// <summary>
            /// Keeps the new world in HB as well as returning it.
            /// </summary>
            public static QD JB()
            {
                WM world = new WM("WatchMe", null, null);
                HB = world;
                return world;
            }
            #endregion
        }

        public static class ILD
        {
            #region Static Properties

            public static QD AB
            {
                get { return ToExisting("Table"); }
            }
            #endregion
        }

        public static class KLD
        {
            #region Static Properties

            /// <summary>
            /// GameObject.Find resolves the path as a child named NET under Table; when that is
            /// missing this returns null rather than throwing.
            /// </summary>
            public static OHD AB
            {
                get
                {
                    GameObject instance = GameObject.Find("Table/NET");

                    return instance == null
                               ? null
                               : new OHD(instance);
                }
            }
            #endregion

            #region Nested Types

            public static class JLD
            {
                #region Static Properties

                /// <summary>
                /// Eight parts: ceiling, legs, scores, stand and the four bounds. The array is
                /// filled when the property is read, so one missing object throws before any
                /// element is returned.
                /// </summary>
                public static System.Collections.Generic.IEnumerable<QD> AB
                {
                    get
                    {
                        return new[]
                                   {
                                       EB, IB, QB, RB, SB, TB, UB,
                                       VB
                                   };
                    }
                }

                /// <summary>
                /// The six parts of AB without Scores and Stand.
                /// </summary>
                public static System.Collections.Generic.IEnumerable<QD> BB
                {
                    get
                    {
                        return new[] { EB, IB, SB, TB, UB, VB };
                    }
                }

                /// <summary>
                /// Ten parts: ceiling, far leg, near leg and its base, both net legs and the four
                /// bounds.
                /// </summary>
                public static System.Collections.Generic.IEnumerable<QD> CB
                {
                    get
                    {
                        return new[]
                                    {
                                        EB, GB, JB, KB, OB,
                                        PB, SB, TB, UB, VB
                                    };
                    }
                }

                /// <summary>
                /// Only the ceiling, which all four groups include.
                /// </summary>
                public static System.Collections.Generic.IEnumerable<QD> DB
                {
                    get
                    {
                        return new[] { EB };
                    }
                }

                public static QD EB
                {
                    get { return ToExisting("Ceiling"); }
                }

                /// <summary>
                /// FarSide, Ground, NearSide, Net and NetDivide are in none of the four groups.
                /// </summary>
                public static QD FB
                {
                    get { return ToExisting("FarSide"); }
                }

                public static QD GB
                {
                    get { return ToExisting("FarLeg"); }
                }

                public static QD HB
                {
                    get { return ToExisting("Ground"); }
                }

                public static QD IB
                {
                    get { return ToExisting("Legs"); }
                }

                public static QD JB
                {
                    get { return ToExisting("NearLeg"); }
                }

                public static QD KB
                {
                    get { return ToExisting("NearLegBase"); }
                }

                public static QD LB
                {
                    get { return ToExisting("NearSide"); }
                }

                public static QD MB
                {
                    get { return ToExisting("Net"); }
                }

                public static QD NB
                {
                    get { return ToExisting("NetDivide"); }
                }

                public static QD OB
                {
                    get { return ToExisting("NetLegLeft"); }
                }

                public static QD PB
                {
                    get { return ToExisting("NetLegRight"); }
                }

                public static QD QB
                {
                    get { return ToExisting("Scores"); }
                }

                public static QD RB
                {
                    get { return ToExisting("Stand"); }
                }

                public static QD SB
                {
                    get { return ToExisting("BoundsN"); }
                }

                public static QD TB
                {
                    get { return ToExisting("BoundsS"); }
                }

                public static QD UB
                {
                    get { return ToExisting("BoundsE"); }
                }

                public static QD VB
                {
                    get { return ToExisting("BoundsW"); }
                }
                #endregion
            }
            #endregion
        }
        #endregion
    }
}
