/*
 * Carries five bytes, UF, JE, KE, LE and ME, in that order. This is the same leading layout as
 * SLE, without the last four fields. The argument constructor, the byte constructor and TD all use
 * this sequence. It implements HLE and GKE, and overrides RD to 19 and GE to 1000.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ULE : AFE,
                              HLE,
                              GKE
    {
        public ULE(
            byte roundId      ,
            byte player0Score ,
            byte player1Score ,
            byte player0Lives ,
            byte player1Lives
        )
        {
            UF     = roundId;
            JE     = player0Score;
            KE     = player1Score;
            LE     = player0Lives;
            ME     = player1Lives;
        }


        public ULE( byte[] raw)
        {
            // Exactly five bytes are read from offset 0, and each EB call advances the position by
            // one.
            var reader = new DME( raw, 0);

            UF     = reader.EB();
            JE     = reader.EB();
            KE     = reader.EB();
            LE     = reader.EB();
            ME     = reader.EB();
        }


        public override byte RD => 19;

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


        protected override int?
            GE => 1000;

        public byte UF
        {
            get;
            private set;
        }

        /// <summary>
        /// The write order UF, JE, KE, LE, ME must stay identical to the byte constructor's reads.
        /// </summary>
        protected override byte[] TD()
        {
            return DNE.CNE.EB(
                       DNE.AB( UF)
                           .CB( JE)
                           .CB( KE)
                           .CB( LE)
                           .CB( ME)
                   );
        }
    }
}
