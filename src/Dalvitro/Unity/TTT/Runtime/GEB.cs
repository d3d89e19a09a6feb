/*
 * Bundles the display, demo flag, connection and edit object passed in with two settings views,
 * FEB and DEB, which hold no values and read and write JPB state directly. The float properties
 * convert between stored and exposed scales by a factor of ten, and the bool properties map to a
 * single enum member.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class GEB : IDisposable
    {
        public GEB(CWB display, bool demo, QAB connection, UW edit)
        {
            this.IB = display;
            this.JB = demo;
            this.KB = connection;
            this.LB = edit;

            this.GB = new FEB();
            this.HB = new DEB();
        }

        public FEB GB { get; private set; }

        public DEB HB { get; private set; }

        public CWB IB { get; private set; }

        public bool JB { get; private set; }

        public QAB KB { get; private set; }

        public UW LB { get; private set; }

        /// <summary>
        /// Only the display passed in as IB is disposed; the connection and edit objects are not
        /// touched.
        /// </summary>
        public void Dispose() { this.IB.Dispose(); }

        public sealed class DEB
        {
            public ushort AB => JPB.VB.XB;
        }

        public sealed class EEB
        {
            public float AB
            {
                // Stored values are a tenth of the exposed ones: a stored 0.5 reads as 5, and
                // setting 7 stores 0.7.
                get => JPB.UB.YB * 10f;
                set => JPB.UB.YB = value / 10f;
            }

            public float BB
            {
                get => JPB.UB.ZB * 10f;
                set => JPB.UB.ZB = value / 10f;
            }

            public float CB
            {
                get => JPB.UB.BC * 10f;
                set => JPB.UB.BC = value / 10f;
            }
        }

        public sealed class FEB
        {
            public bool AB
            {
                // Reads true only for APB.BB; setting false writes the enum default, so any other
                // stored member also reads false.
                get => JPB.UB.AC == APB.BB;
                set => JPB.UB.AC = value ? APB.BB : default(APB);
            }

            public float BB
            {
                get => JPB.UB.CC * 10f;
                set => JPB.UB.CC = value / 10f;
            }

            public float CB
            {
                get => JPB.UB.DC * 10f;
                set => JPB.UB.DC = value / 10f;
            }

            public bool DB
            {
                get => JPB.UB.EC == ZOB.BB;
                set => JPB.UB.EC = value ? ZOB.BB : default(ZOB);
            }
        }
    }
}
