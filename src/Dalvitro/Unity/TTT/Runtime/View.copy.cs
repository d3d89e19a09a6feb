/*
 * Dialogue views. NEF is a QD base built from a source's TL and adds an empty QR hook. QEF, REF,
 * SEF and TEF share one NS pattern: build KE through MKF.XR from a pair of VH texts and the CP
 * callback, then construct a different WH from it, then call NDB with CP.
 */
using UnityEngine;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class NEF :
        QD
    {
        protected NEF(ND source) :
            base(source.TL) { }

        public virtual void QR() { }
    }

    public sealed class QEF :
        PEF
    {
        public QEF(XJF source) : base(source) { }

        protected override void NS() {
            KE = MKF.XR(
                16,
                12,
                new HKF(VH.CB.IB, VH.AB.IB, null, true, null, CP),
                null,
                null,
                null,
                15f,
                "Dialogue"
            );

            // KE is assigned first because WH is constructed from it. RFF and AGF also take VH,
            // while TFF and VFF take only KE.
            WH = new RFF(VH, KE);

            this.NDB(CP);
        }
    }

    public sealed class REF :
        PEF
    {
        public REF(XJF source) : base(source) { }

        protected override void NS() {
            // Same layout as QEF; only the VH text pair and the WH type change.
            KE = MKF.XR(
                16,
                12,
                new HKF(VH.FB.IB, VH.EB.IB, null, true, null, CP),
                null,
                null,
                null,
                15f,
                "Dialogue"
            );

            WH = new TFF(KE);

            this.NDB(CP);
        }
    }

    public sealed class SEF :
        PEF
    {
        public SEF(XJF source) : base(source) { }

        protected override void NS() {
            // The layout matches the other dialogues, using the HB and GB texts.
            KE = MKF.XR(
                16,
                12,
                new HKF(VH.HB.IB, VH.GB.IB, null, true, null, CP),
                null,
                null,
                null,
                15f,
                "Dialogue"
            );

            WH = new VFF(KE);

            this.NDB(CP);
        }
    }

    public sealed class TEF :
        PEF
    {
        public TEF(XJF source) : base(source) { }

        protected override void NS() {
            // The layout matches the other dialogues, using the NB and LB texts.
            KE = MKF.XR(
                16,
                12,
                new HKF(VH.NB.IB, VH.LB.IB, null, true, null, CP),
                null,
                null,
                null,
                15f,
                "Dialogue"
            );

            WH = new AGF(VH, KE);

            this.NDB(CP);
        }
    }
}
