/*
 * Runs a view named ReceiveView whose root BD is created in NS and released in FR. FKB shows a
 * message that fades in, holds for 1.5 seconds, then fades and moves away, and only then runs the
 * caller's callback. PU stops that sequence and calls NJ.XB on the root. MS finishes at once by
 * calling dispose. EKB registers a KFE handler that removes itself the first time it runs.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public class CPF : KVE<NTF>
    {
        private readonly GAF info;
        protected OD BD;
        private YHC messageText;
        private WB sequence;

        // ctor
        public CPF(GAF info)
            : base(new NTF())
        {
            // info is assigned before MDB runs.
            this.info = info;

            this.MDB();
        }

        public virtual void PU()
        {
            // sequence stays null until FKB has run, hence the check.
            if (sequence != null) { this.sequence.CB(); }
            NJ.XB(this.BD, true);
        }

        public void EKB()
        {
            ZC.YC.WC<KFE>(this.OnTransformPosition, this.XE);
        }

        public void FKB(string message, System.Action callback)
        {
            // The text comes from info.EB.IB combined with message through XJ.BB; the width
            // argument is VHG.SB less 40.
            this.messageText = YHC.XR
            (
                "Text",
                XJ.BB(this.info.EB.IB, message),
                XGC.QB,
                null,
                NG.BB(NG.BB(66.0f)),
                this.BD,
                MG.CB(new MG(480.0f, 295.0f)),
                null,
                1.0f,
                null,
                null,
                null,
                VHG.SB - 2 * 20,
                null,
                GHC.TopLeft,
                XHC.Self,
                ZHC.Overflow,
                14.666667f,
                null,
                null,
                NG.BB(NG.BB(3.96f)),
                null,
                null,
                null,
                null,
                null,
                null,
                false
            );

            NJ.TB(this.messageText, null, Vector3.zero, 0.3f, iTween.EaseType.linear, null);
            NJ.DB(this.messageText, 0.0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f, null, null);

            TR.MB.TD().WB(0.0f);
            // After the 1.5-second wait, the text fades over 0.2s and moves over 0.4s. callback
            // goes to that move, so it runs when the move ends, not right after the wait. Keeping
            // the sequence lets PU stop it early.
            this.sequence = KC.CB(1.5f).GB(() =>
            {
                NJ.EB(this.messageText, 0.0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
                ZH.QB(this.messageText, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -OG.BB(OG.BB(100.0f)), null, iTween.LoopType.none, callback, null);
            }).FB(null);
        }

        private void OnTransformPosition(KFE transformPosition)
        {
            // Removing the handler inside itself makes the registration from EKB act only once.
            ZC.YC.XC<KFE>(this.OnTransformPosition);
        }

        protected override void MS(System.Action dispose)
        {
            // There is no entry animation here, so dispose is called at once; DPF replaces this
            // with a timed sequence.
            dispose();
        }

        protected override void FR()
        {
            IJ.AB(this.BD);
        }

        protected override void NS()
        {
            this.BD = new AI("ReceiveView", target: EG.CB(new EG(0, 0)));
        }
    }
}
