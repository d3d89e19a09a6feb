/*
 * Supplies four fixed YH values, each produced by YH.EB from four literals passed alternately
 * through VG.BB and WG.BB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System.Diagnostics.CodeAnalysis;
    using Lanrimex.Unity.Core;

    public static class WR
    {
        /// <summary>
        /// Each read calls YH.EB again, so the value is rebuilt on every access rather than stored.
        /// </summary>
        public static YH AB
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
            get
            {
                return YH.EB(
                    VG.BB(102f),
                    WG.BB(0f),
                    VG.BB(82f),
                    WG.BB(110f));
            }
        }

        /// <summary>
        /// Same construction with different literals. All four properties keep the VG, WG, VG, WG
        /// argument order.
        /// </summary>
        public static YH BB
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
            get
            {
                return YH.EB(
                    VG.BB(0f),
                    WG.BB(64f),
                    VG.BB(97f),
                    WG.BB(106f));
            }
        }

        public static YH CB
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
            get
            {
                return YH.EB(
                    VG.BB(0f),
                    WG.BB(170f),
                    VG.BB(102f),
                    WG.BB(68f));
            }
        }

        public static YH DB
        {
            [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
            get
            {
                return YH.EB(
                    VG.BB(0f),
                    WG.BB(0f),
                    VG.BB(102f),
                    WG.BB(64f));
            }
        }
    }
}
