/*
 * Sends a position and an enabled flag: AF as a compact vector at accuracy 3, then PG as bit 0 of
 * a flag byte. QG is kept only locally. It is never written, so a message built from bytes has QG
 * left as the zero vector.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    /// <summary>
    ///     Used to notify clients of another client's bat movements.
    /// </summary>
    public sealed class JME : ZEE
    {
        public JME( bool isBatEnabled, Vector3 position, Vector3 delta)
        {
            PG = isBatEnabled;
            AF = position;
            QG = delta;
        }

        public JME( byte[] raw)
        {
            var reader = new DME( raw, 0);

            // The read order (compact AF, then the flag) must match TD. The accuracy of 3 must
            // equal the value passed to DNE.AB.
            AF = reader.NB( 3);
            PG = reader.DB();
        }


        public override byte RD => 6;


        public bool PG
        {
            get;
            private set;
        }

        public Vector3 AF
        {
            get;
            private set;
        }

        public Vector3 QG
        {
            get;
            private set;
        }

        protected override byte[] TD()
        {
            return DNE.CNE.EB( DNE.AB( AF, 3).CB( PG));
        }

        public override string ToString()
        {
            // QG always prints as zero for a decoded message, because QG is not part of the bytes.
            return XJ.BB( "BatMovedMessage:\r\n    Posiition: {0}\r\n    Delta:     {1}\r\n    Enabled:   {2}", ZJ.LB( AF, 5, 3), ZJ.LB( QG, 5, 3), PG);
        }
    }
}
