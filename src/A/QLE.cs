/*
 * Carries a snapshot of ball state (time, hit count, position, velocities, swing data, bounciness,
 * a remaining-time value and two contact flags) and converts it to and from bytes. The byte
 * constructor reads fields in exactly the order TD writes them, which differs from the parameter
 * order of the first constructor. Position and velocity travel as full floats. The swing and top
 * vectors use the six-byte form with factor 3, and both flags share one byte.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
    public sealed class QLE : JEE
    {
        private bool hasContact;
        private bool hadContact;
        private float bounciness;
        private ushort hitCount;
        private Vector3 topVelocity;
        private Vector3 position;
        private Vector3 swingVelocity;
        private Vector3 swingPosition;
        private DateTime time;
        private float insuranceRemainingTime;
        private Vector3 velocity;

        public QLE(DateTime time, bool hasContact, bool hadContact, Vector3 position, Vector3 velocity, ushort hitCount, Vector3 swingPosition, Vector3 swingVelocity, float bounciness, float insuranceRemainingTime, Vector3 topVelocity)
        {
            JG = time;
            CG = hasContact;
            DG = hadContact;
            EG = bounciness;
            CF = velocity;
            AF = position;
            FG = hitCount;
            IG = swingPosition;
            HG = swingVelocity;
            KG = insuranceRemainingTime;
            GG = topVelocity;
        }

        public QLE(byte[] data)
        {
            NLE reader = new NLE(data);

            // DateTime.FromBinary pairs with ToBinary in TD, so the DateTime kind travels along
            // with the ticks.
            JG = DateTime.FromBinary(reader.HB());
            FG = reader.KB();
            AF = reader.NB();
            CF = reader.NB();
            HG = reader.NB(3);
            IG = reader.NB(3);
            GG = reader.NB(3);
            KG = reader.JB();
            // Bounciness is stored in ten-thousandths: a stored 8500 reads back as 0.85.
            var bouncinessValue = reader.KB();
            EG = bouncinessValue / 10000f;
            // Both flags come from one byte through NLE.DB, CG from bit 0 and DG from bit 1.
            CG = reader.DB();
            DG = reader.DB();
        }

        public bool CG
        {
            get { return hasContact; }
            private set { hasContact = value; }
        }

        public bool DG
        {
            get { return hadContact; }
            private set { hadContact = value; }
        }

        public float EG
        {
            get { return bounciness; }
            private set { bounciness = value; }
        }

        public override byte RD => 5;

        public ushort FG
        {
            get { return hitCount; }
            private set { hitCount = value; }
        }

        public Vector3 GG
        {
            get { return topVelocity; }
            private set { topVelocity = value; }
        }

        public Vector3 AF
        {
            get { return position; }
            private set { position = value; }
        }

        public Vector3 HG
        {
            get { return swingVelocity; }
            private set { swingVelocity = value; }
        }

        public Vector3 IG
        {
            get { return swingPosition; }
            private set { swingPosition = value; }
        }

        public DateTime JG
        {
            get { return time; }
            private set { time = value; }
        }

        public float KG
        {
            get { return insuranceRemainingTime; }
            private set { insuranceRemainingTime = value; }
        }

        public Vector3 CF
        {
            get { return velocity; }
            private set { velocity = value; }
        }

        /// <summary>
        /// Formats the time as hours, minutes, seconds and milliseconds and the vectors with LK.LB.
        /// EG appears twice, once through GK.JB and once raw.
        /// </summary>
        public override string ToString()
        {
            return JK.BB("t:{0}\thc:{1}\tp:{2}\tv:{3}\tsp:{4}\ttp:{5}\tbo:{6}\tbe:{7}\tbug:{8}\tbounciness:{9}\ttop:{10}\tlv: {11}", JG.ToString("HH:mm:ss.fff"), FG, LK.LB(AF, 5, 3), LK.LB(CF, 5, 3), LK.LB(HG, 5, 3), LK.LB(IG, 5, 3), GK.JB(EG, 4, 2), CG ? 1 : 0, DG ? 1 : 0, EG, GK.JB(KG, 4, 2), LK.LB(GG, 5, 3));
        }

        protected override byte[] TD()
        {
            // Multiplying by 10000 and casting to ushort keeps four decimal places of GK.NB's
            // result; the representable range is 0 to 6.5535.
            var bouncinessValue = (ushort) (GK.NB(EG, 4) * 10000f);
            return NME.MME.EB(NME.AB(JG.ToBinary()).CB(FG).CB(AF).CB(CF).CB(HG, 3).CB(IG, 3).CB(GG, 3).CB(KG).CB(bouncinessValue).CB(CG).CB(DG));
        }
    }
}
