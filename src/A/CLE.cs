/*
 * Holds nine byte-sized settings and converts them to and from bytes. One constructor takes the
 * values directly, the other reads them from an array with NLE, and TD writes them back through
 * NME. The array constructor reads the nine values in the same sequence that TD writes them, so a
 * change to one order must be mirrored in the other. Every setting is a byte, so each is limited
 * to 0–255.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
    public sealed class CLE : KEE, RKE, QJE
    {
        private byte maxWallsCount;
        private byte columns;
        private byte ballBounceHeight;
        private byte ballRadius;
        private byte rows;
        private byte wallPlaneWidth;
        private byte ballForwardGravityForce;
        private byte ballTopSpinGravityForce;
        private byte initialWallsCount;

        public CLE(byte initialWallsCount, byte maxWallsCount, byte columns, byte rows, byte wallPlaneWidth,
            byte ballBounceHeight, byte ballRadius, byte ballForwardGravityForce, byte ballTopSpinGravityForce)
        {
            UF = initialWallsCount;
            JE = maxWallsCount;
            KE = columns;
            LE = rows;
            ME = wallPlaneWidth;
            YF = ballBounceHeight;
            ZF = ballRadius;
            AG = ballForwardGravityForce;
            BG = ballTopSpinGravityForce;
        }

        /// <summary>
        /// Reads one byte per setting in the order UF, JE, KE, LE, ME, YF, ZF, AG, BG. An array
        /// shorter than nine bytes makes NLE.EB index past its end and throw.
        /// </summary>
        public CLE(byte[] data)
        {
            NLE reader = new NLE(data);

            UF = reader.EB();
            JE = reader.EB();
            KE = reader.EB();
            LE = reader.EB();
            ME = reader.EB();
            YF = reader.EB();
            ZF = reader.EB();
            AG = reader.EB();
            BG = reader.EB();
        }

        /// <summary>
        /// The RD value 21 differs from every other RD among these message classes.
        /// </summary>
        public override byte RD => 21;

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

        public byte YF
        {
            get { return ballBounceHeight; }
            private set { ballBounceHeight = value; }
        }

        public byte ZF
        {
            get { return ballRadius; }
            private set { ballRadius = value; }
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

        public byte AG
        {
            get { return ballForwardGravityForce; }
            private set { ballForwardGravityForce = value; }
        }

        public byte BG
        {
            get { return ballTopSpinGravityForce; }
            private set { ballTopSpinGravityForce = value; }
        }

        protected override int? GE => 2000;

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

        /// <summary>
        /// Chains the settings in the same order the byte-array constructor reads them, then passes
        /// the chain to NME.MME.EB.
        /// </summary>
        protected override byte[] TD()
        {
            return NME.MME.EB(NME.AB(UF).CB(JE).CB(KE).CB(LE).CB(ME).CB(YF).CB(ZF).CB(AG).CB(BG));
        }
    }
}
