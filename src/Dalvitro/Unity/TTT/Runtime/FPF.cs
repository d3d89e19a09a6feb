/*
 * Runs a view named ServeView that carries a timer KL, built in NS with timeoutCallback. MS slides
 * KL from hiddenPosition to JL over 0.4 seconds and then calls dispose. IKB slides KL back and
 * hands base.Dispose to that tween, so the exit ends the object. FKB shows a picture and a
 * message, and after 1.5 seconds calls KL.NO(), fades and moves both away, and when the message's
 * move ends calls KL.YU(0) and the caller's callback. PU, and the first KFE event after EKB, both
 * lead to IKB. FR removes the handler and releases the root and the picture resource.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    public class FPF : KVE<NTF>
    {
        private readonly float hiddenPosition;
        private readonly System.Action timeoutCallback;
        private readonly GAF info;
        protected readonly float JL;
        protected OD BD;
        private YHC messageText;
        protected XWF KL;
        private WB sequence;
        private readonly HM pictureResource;
        private LL picture;

        // ctor
        public FPF(System.Action callback, GAF info)
            : base(new NTF())
        {
            this.timeoutCallback = callback;
            this.info = info;

            // Start and end point of KL's slide, VHG.SB plus a scaled 50; MS snaps KL here and IKB
            // returns it here.
            this.hiddenPosition = VHG.SB + NG.BB(NG.BB(50.0f));
            // Target of the entry slide, VHG.RB.LB less a scaled 58; it is protected so HPF can
            // tween to the same place.
            this.JL = VHG.RB.LB - NG.BB(NG.BB(58.0f));
            // The resource is created here, its OB is used by FKB, and FR releases it through
            // MB().
            this.pictureResource = new IM(TE.QE.BB, LQ.KQ.DQ.FB, null).LB();

            this.MDB();
        }

        public virtual void PU()
        {
            // sequence is null until FKB runs.
            if (sequence != null) { this.sequence.CB(); }
            NJ.XB(this.BD, true);
            this.IKB();
        }

        public void EKB()
        {
            ZC.YC.WC<KFE>(this.OnTransformPosition, null);
        }

        public void FKB(System.Action callback)
        {
            // The picture sits at z -10; like the text, it fades in over 0.2s below and moves away
            // in the delayed step.
            this.picture = JVF.FB(this.BD, this.pictureResource.OB, null, MG.CB(new MG(401.0f, 234.0f)), null, new Vector3(0.0f, 0.0f, -10.0f), 1.0f, 1.0f, "Picture", MM.None);
            this.messageText = YHC.XR
            (
                "Text",
                this.info.GB.IB,
                XGC.QB,
                null,
                NG.BB(NG.BB(72.0f)),
                this.BD,
                MG.CB(new MG(480.0f, 295.0f)),
                null,
                1.0f,
                null,
                null,
                null,
                null,
                null,
                GHC.TopLeft,
                null,
                null,
                16.0f,
                null,
                null,
                NG.BB(NG.BB(4.32f)),
                null,
                null,
                null,
                null,
                null,
                null,
                false
            );

            TR.MB.TD().WB(0.0f);

            NJ.TB(this.messageText, null, Vector3.zero, 0.3f, iTween.EaseType.linear, null);
            NJ.DB(this.messageText, 0.0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f, null, null);

            NJ.DB(this.picture, 0.0f, null, iTween.EaseType.linear, true, iTween.LoopType.none, 0.2f, null, null);

            this.sequence = KC.CB(1.5f).GB(() =>
            {
                this.KL.NO();

                NJ.EB(this.messageText, 0.0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
                NJ.EB(this.picture, 0.0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);

                ZH.QB(this.picture, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -OG.BB(OG.BB(300.0f)), null, iTween.LoopType.none, null, null);
                // Only the message's move carries the completion action, so KL.YU(0) and callback
                // run once, after that 0.4-second tween and not after the picture's.
                ZH.QB(this.messageText, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, -OG.BB(OG.BB(100.0f)), null, iTween.LoopType.none, () =>
                {
                    this.KL.YU(0.0f);
                    callback();
                }, null);
            }).FB(null);
        }

        public void HKB()
        {
            this.KL.YU(0.0f);
        }

        private void OnTransformPosition(KFE transformPosition)
        {
            // Removes the handler before starting the exit, so a second KFE event cannot start IKB
            // again through this path.
            ZC.YC.XC<KFE>(this.OnTransformPosition);

            this.IKB();
        }

        /// <summary>
        /// Exit path: KL.DP(), then a 0.4-second linear move to hiddenPosition whose completion
        /// calls base.Dispose. PU and the KFE handler use it, and HPF stores it as cancelAction.
        /// </summary>
        protected void IKB()
        {
            this.KL.DP();
            NJ.JB(this.KL, null, iTween.EaseType.linear, null, null, null, 0.4f, this.hiddenPosition, null, null, null, iTween.LoopType.none, base.Dispose, null);
        }

        protected override void MS(System.Action dispose)
        {
            // Setting LM to hiddenPosition before the tween makes every entry start from the same
            // place, whatever KL's position was.
            this.KL.SM(0.0f);
            this.KL.LM = this.hiddenPosition;
            NJ.JB(this.KL, null, iTween.EaseType.easeInQuad, null, null, null, 0.4f, this.JL, null, null, null, iTween.LoopType.none, dispose, null);
        }

        protected override void FR()
        {
            // Removes the handler that EKB may have added, together with freeing BD and the
            // picture resource.
            ZC.YC.XC<KFE>(this.OnTransformPosition);
            IJ.AB(this.BD);
            this.pictureResource.MB();
        }

        protected override void NS()
        {
            this.BD = new AI("ServeView", target: EG.CB(new EG(0, 0)));
            this.KL = new XWF
            (
                "ServeTimer",
                10,
                this.BD,
                this.timeoutCallback,
                1.0f,
                null,
                null,
                new Vector3(NG.BB(NG.BB(0.38f)), OG.BB(OG.BB(0.38f)), 1.0f),
                IG.LB(IG.MB(new IG(VHG.QB, 0.0f), MG.CB(new MG(480.0f, 253.0f)))),
                null,
                true,
                false
            );

            this.KL.RCB(1.0f, 0.0f);
            this.KL.RM(0.0f);
        }
    }
}
