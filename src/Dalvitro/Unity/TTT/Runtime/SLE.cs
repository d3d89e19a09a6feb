/*
 * Carries nine bytes: UF, JE, KE, LE, ME, YF, ZF, AG and BG, in that order on the wire. The
 * argument constructor stores them positionally and the byte constructor reads them back one EB
 * call each. TD writes them in the same sequence, so reordering any one of the three breaks
 * decoding. It also implements HLE and GKE, overrides RD to 21 and GE to 2000.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SLE : AFE,
                              HLE,
                              GKE
    {
        public SLE(
            byte roundId       ,
            byte player0Score  ,
            byte player1Score  ,
            byte player0Lives  ,
            byte player1Lives  ,
            byte player0Id     ,
            byte player1Id     ,
            byte player0Points ,
            byte player1Points
        )
        {
            UF     = roundId;
            JE     = player0Score;
            KE     = player1Score;
            LE     = player0Lives;
            ME     = player1Lives;
            YF     = player0Id;
            ZF     = player1Id;
            AG     = player0Points;
            BG     = player1Points;
        }


        public SLE( byte[] raw)
        {
            // Reading starts at offset 0 and takes exactly nine bytes; a shorter array throws
            // IndexOutOfRangeException from EB.
            var reader = new DME( raw, 0);

            // The order here, not the order the properties are declared in, defines the layout. UF
            // comes first even though it is declared last.
            UF     = reader.EB();
            JE     = reader.EB();
            KE     = reader.EB();
            LE     = reader.EB();
            ME     = reader.EB();
            YF     = reader.EB();
            ZF     = reader.EB();
            AG     = reader.EB();
            BG     = reader.EB();
        }


        public override byte RD => 21;

        /// <summary>
        /// The property declaration order (JE, KE, YF, ZF, LE, ME, AG, BG, UF) differs from the
        /// wire order, so check TD before relying on it.
        /// </summary>
        public byte JE
        {
            get;
            private set;
        }

        public byte KE
        {
            get;
            private set;
        }

        public byte YF
        {
            get;
            private set;
        }

        public byte ZF
        {
            get;
            private set;
        }

        public byte LE
        {
            get;
            private set;
        }

        public byte ME
        {
            get;
            private set;
        }

        public byte AG
        {
            get;
            private set;
        }

        public byte BG
        {
            get;
            private set;
        }
        


        protected override int?
            GE => 2000;

        public byte UF
        {
            get;
            private set;
        }

        /// <summary>
        /// Writes one byte per field in the same nine-step order the byte constructor reads.
        /// </summary>
        protected override byte[] TD()
        {
            return DNE.CNE.EB(
                       DNE.AB( UF)
                           .CB( JE)
                           .CB( KE)
                           .CB( LE)
                           .CB( ME)
                           .CB( YF)
                           .CB( ZF)
                           .CB( AG)
                           .CB( BG)
                   );
        }
    }
}
