/*
 * Holds five byte settings, either set directly or read from an array with NLE, and TD writes them
 * back through NME. Unlike CLE, it lacks YF, ZF, AG and BG. The array constructor reads UF, JE,
 * KE, LE and ME one byte each, in the same order TD writes them, so the two orders must stay
 * identical.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class ELE : KEE, RKE, QJE
    {
        private byte maxWallsCount;
        private byte columns;
        private byte rows;
        private byte wallPlaneWidth;
        private byte initialWallsCount;

        public ELE(byte initialWallsCount, byte maxWallsCount, byte columns, byte rows, byte wallPlaneWidth)
        {
            UF = initialWallsCount;
            JE = maxWallsCount;
            KE = columns;
            LE = rows;
            ME = wallPlaneWidth;
        }

        /// <summary>
        /// Needs at least five bytes; a shorter array throws when NLE.EB reads past its end.
        /// </summary>
        public ELE(byte[] data)
        {
            NLE reader = new NLE(data);

            UF = reader.EB();
            JE = reader.EB();
            KE = reader.EB();
            LE = reader.EB();
            ME = reader.EB();
        }


        public override byte RD => 19;

        public byte JE
        {
            get { return maxWallsCount; }
            private set { maxWallsCount = value; }
        }

        public byte KE
        {
            get { return columns; }
            private set { columns = value; }
        }

        public byte LE
        {
            get { return rows; }
            private set { rows = value; }
        }

        public byte ME
        {
            get { return wallPlaneWidth; }
            private set { wallPlaneWidth = value; }
        }

        /// <summary>
        /// GE is 1000 here, against 2000 in CLE.
        /// </summary>
        protected override int? GE => 1000;
        public byte UF
        {
            get
            {
                return initialWallsCount;
            }
            private set
            {
                initialWallsCount = value;
            }
        }

        protected override byte[] TD()
        {
            return NME.MME.EB(NME.AB(UF).CB(JE).CB(KE).CB(LE).CB(ME));
        }
    }
}
