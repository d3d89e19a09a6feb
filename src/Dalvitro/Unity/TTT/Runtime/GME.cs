/*
 * Carries a ball state snapshot: a creation time, a counter FG, full-precision position and
 * velocity, three compact vectors, two floats and two flags. The byte constructor reads the fields
 * in exactly the order TD writes them, so the two must change together. HG, IG and GG travel as
 * three int16 values scaled through UJ.KB with accuracy 3, and EG travels as a ushort scaled by
 * 10000. The two flags share one byte.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;
    using UnityEngine;

    public sealed class GME : ZEE
    {
        public GME(
            DateTime     createdTime,
            bool         hasCollided,
            bool         hasBounced,
            Vector3      position,
            Vector3      velocity,
            ushort       changeCount,
            Vector3      serverPosition,
            Vector3      serverVelocity,
            float        bounciness,
            float        bounciness2,
            Vector3      localV
        )
        {
            JG = createdTime;
            CG = hasCollided;
            DG = hasBounced;
            EG = bounciness;
            CF = velocity;
            AF = position;
            FG = changeCount;
            IG = serverPosition;
            HG = serverVelocity;
            KG = bounciness2;
            GG = localV;
        }

        public GME( byte[] raw)
        {
            // The reader starts at offset 0, so raw must hold only this message's payload.
            var reader = new DME( raw, 0);

            // The eight bytes are the DateTime.ToBinary value written first by TD, which keeps
            // both the ticks and the kind.
            JG = DateTime.FromBinary( reader.HB());

            FG = reader.KB();
            AF = reader.NB();
            CF = reader.NB();

            // Each compact vector takes six bytes; the accuracy of 3 must match the one TD passes
            // to CB for HG, IG and GG.
            HG = reader.NB( 3);
            IG = reader.NB( 3);

            GG = reader.NB( 3);

            KG = reader.JB();

            // Divided by 10000, so a stored 8500 becomes an EG of 0.85; this reverses the scaling
            // in TD.
            var compressedBounciness = reader.KB();
            EG = compressedBounciness / 10000f;

            // The first DB call consumes one byte and returns bit 0, and the second returns bit 1
            // of that same byte, so CG and DG must stay in this order.
            CG = reader.DB();
            DG = reader.DB();
        }


        /// <summary>
        ///     If true, indicates the ball has collided with another object
        /// </summary>
        public bool CG
        {
            get;
            private set;
        }

        /// <summary>
        ///     If true, indicates the ball has bounced
        /// </summary>
        public bool DG
        {
            get;
            private set;
        }

        /// <summary>
        ///     Bounciness of the ball
        /// </summary>
        public float EG
        {
            get;
            private set;
        }

        public override byte RD => 5;

        public ushort FG
        {
            get;
            private set;
        }

        /// <summary>
        ///     Local velocity calculated on its own machine.
        /// </summary>
        public Vector3 GG
        {
            get;
            private set;
        }

        /// <summary>
        ///     Position of the ball
        /// </summary> 
        public Vector3 AF
        {
            get;
            private set;
        }

        public Vector3 HG
        {
            get;
            private set;
        }

        public Vector3 IG
        {
            get;
            private set;
        }

        /// <summary>
        ///     The ball creation time.
        /// </summary>
        public DateTime JG
        {
            get;
            private set;
        }

        public float KG
        {
            get;
            private set;
        }

        /// <summary>
        ///     Velocity of the ball
        /// </summary>
        public Vector3 CF
        {
            get;
            private set;
        }

        public override string ToString()
        {
            return XJ.BB( "t:{0}\thc:{1}\tp:{2}\tv:{3}\tsp:{4}\ttp:{5}\tbo:{6}\tbe:{7}\tbug:{8}\tbounciness:{9}\ttop:{10}\tlv: {11}", JG.ToString( "HH:mm:ss.fff"), FG , ZJ.LB( AF, 5, 3), ZJ.LB( CF, 5, 3), ZJ.LB( HG, 5, 3), ZJ.LB( IG, 5, 3), UJ.LB( EG, 4, 2), CG ? 1 : 0, DG ? 1 : 0, EG, UJ.LB( KG, 4, 2), ZJ.LB( GG, 5, 3));
        }

        protected override byte[] TD()
        {
            // The value from UJ.PB is scaled by 10000 and truncated to a ushort, so it has to lie
            // within 0 to 6.5535 to fit. For example, 0.85 is stored as 8500.
            var accuracy = ( ushort)( UJ.PB( EG, 4) * 10000f);

            // Write order: time, FG, AF, CF, HG, IG, GG, KG, the scaled EG, CG, DG. This is the
            // order the byte constructor reads.
            return DNE.CNE.EB( DNE.AB( JG.ToBinary())
                           .CB( FG)
                           .CB( AF)
                           .CB( CF)
                           .CB( HG, 3)
                           .CB( IG, 3)
                           .CB( GG, 3)
                           .CB( KG)
                           .CB( accuracy)
                           .CB( CG)
                           .CB( DG));
        }
    }
}
