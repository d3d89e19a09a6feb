/*
 * Carries an enabled flag, a position and a delta. Only the position, in six-byte form with factor
 * 3, and the flag go into the bytes.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
    public sealed class TLE : JEE
    {
        private bool enabled;
        private Vector3 position;
        private Vector3 delta;

        public TLE(bool enabled, Vector3 position, Vector3 delta)
        {
            PG = enabled;
            AF = position;
            QG = delta;
        }

        public TLE(byte[] data)
        {
            NLE reader = new NLE(data);

            // Delta is not in the data, so a message built from bytes keeps the default zero QG.
            AF = reader.NB(3);
            PG = reader.DB();
        }

        public override byte RD => 6;

        public bool PG
        {
            get { return enabled; }
            private set { enabled = value; }
        }

        public Vector3 AF
        {
            get { return position; }
            private set { position = value; }
        }

        public Vector3 QG
        {
            get { return delta; }
            private set { delta = value; }
        }

        protected override byte[] TD()
        {
            return NME.MME.EB(NME.AB(AF, 3).CB(PG));
        }

        public override string ToString()
        {
            // Shows the delta too, which is zero for a message read from bytes.
            return JK.BB("BatMovedMessage:\r\n    Posiition: {0}\r\n    Delta:     {1}\r\n    Enabled:   {2}", LK.LB(AF, 5, 3), LK.LB(QG, 5, 3), PG);
        }
    }
}
