/*
 * Builds the three-binder selection scene from the "Binders" object. It finds each binder, shadow
 * and collider by child path and gives the binders and shadows their own materials. It wraps the
 * binders as BSC objects and turns collider clicks into the three callbacks passed in. Click
 * handling is not wired in the constructor. It starts only through Show, after the rotator call,
 * or through ShowImmediately. The Suspend and Resume methods then toggle the colliders, and the
 * fade methods fade the shadows in or out in pairs.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BinderSelectionView: IDisposable
    {
        /// <summary>
        /// Invoked with no null check, so passing null for any of the three callbacks makes that
        /// binder's click throw.
        /// </summary>
        private readonly Action onClubSelected;
        private readonly Action onNationalSelected;
        private readonly Action onInternationalSelected;
        /// <summary>
        /// Taken from the binders object's ML.DB and used by both Show paths.
        /// </summary>
        private readonly FM rotator;
        private readonly QD binders;
        private readonly QD clubBinder;
        private readonly QD internationalBinder;
        private readonly QD nationalBinder;
        /// <summary>
        /// The five shadows are all looked up under the International or National branches,
        /// whatever binder they are named for.
        /// </summary>
        private readonly QD clubShadow;
        private readonly QD internationalShadow;
        private readonly QD nationalShadow;
        private readonly QD upperInternationalShadow;
        private readonly QD upperNationalShadow;
        private readonly QD clubCollider;
        private readonly QD nationalCollider;
        private readonly QD internationalCollider;
        /// <summary>
        /// One SM per binder, built by TM.RB from the shared XQ.BP.LB and a per-binder texture; all
        /// three are released in Dispose.
        /// </summary>
        private readonly SM clubMaterial;
        private readonly SM internationalMaterial;
        private readonly SM nationalMaterial;

        public BinderSelectionView(Action onClub, Action onNational, Action onInternational)
        {
            onClubSelected = onClub;
            onNationalSelected = onNational;
            onInternationalSelected = onInternational;

            binders = XQ.YO.WO.BB.BB(null, null, null, null, "Binders");
            RK.JB(binders,LLD.HLD.EB);
            rotator = binders.ML.DB;

            clubBinder = RK.HB(binders,"Rotate/Club/BinderClub");
            internationalBinder = RK.HB(binders,"Rotate/International/BinderInternational");
            nationalBinder = RK.HB(binders,"Rotate/National/BinderNational");

            // Materials must exist before ApplyMaterial, which assigns each one to every listed
            // part of its binder.
            clubMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.PE).RB();
            internationalMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.QE).RB();
            nationalMaterial = new TM(XQ.BP.LB, XQ.WQ.QP.RE).RB();
            ApplyMaterial(clubBinder, clubMaterial);
            ApplyMaterial(internationalBinder, internationalMaterial);
            ApplyMaterial(nationalBinder, nationalMaterial);

            clubShadow = RK.HB(binders,"Rotate/International/ShadowClub");
            internationalShadow = RK.HB(binders,"Rotate/International/ShadowInternational");
            nationalShadow = RK.HB(binders,"Rotate/International/ShadowNational");
            upperInternationalShadow = RK.HB(binders,"Rotate/International/ShadowUpperInternational");
            upperNationalShadow = RK.HB(binders,"Rotate/National/ShadowUpperNational");

            // Each shadow gets its own Material on XQ.BP.BB with a distinct main texture.
            var material1 = new Material(XQ.BP.BB) {mainTexture = XQ.WQ.QP.UF};
            RK.DB(clubShadow, material1);
            var material2 = new Material(XQ.BP.BB) {mainTexture = XQ.WQ.QP.VF};
            RK.DB(internationalShadow, material2);
            var material3 = new Material(XQ.BP.BB) {mainTexture = XQ.WQ.QP.WF};
            RK.DB(nationalShadow, material3);
            var material4 = new Material(XQ.BP.BB) {mainTexture = XQ.WQ.QP.XF};
            RK.DB(upperInternationalShadow, material4);
            var material5 = new Material(XQ.BP.BB) {mainTexture = XQ.WQ.QP.YF};
            RK.DB(upperNationalShadow, material5);

            clubCollider = RK.HB(binders,"Rotate/Club/ColliderClub");
            nationalCollider = RK.HB(binders,"Rotate/National/ColliderNational");
            internationalCollider = RK.HB(binders,"Rotate/International/ColliderInternational");

            // Each BSC gets its binder object, a display label, an SZB value and a deferred lookup
            // for its texture.
            ClubBinder = new BSC(clubBinder, "CLUB", SZB.AB, ()=> XQ.WQ.QP.EG);
            NationalBinder = new BSC(nationalBinder, "NATIONAL", SZB.BB, ()=> XQ.WQ.QP.GG);
            InternationalBinder = new BSC(internationalBinder, "INTERNATIONAL", SZB.CB,()=>XQ.WQ.QP.FG);

            // Runs after the colliders are found, since InitColliders reads all three fields.
            InitColliders();
        }
        public BSC ClubBinder { get; private set; }
        public BSC InternationalBinder { get; private set; }
        public BSC NationalBinder { get; private set; }

        public void Show()
        {
            // RegisterClicks is passed as the callback, so clicks are wired only when rotator.JB
            // invokes it.
            rotator.JB(0f,RegisterClicks);
            ES.MB.EB().WB();
        }
        public void SuspendColliders()
        {
            clubCollider.KM();
            nationalCollider.KM();
            internationalCollider.KM();
        }
        public void ShowImmediately()
        {
            // Skips the callback path: the rotator is set with IB and clicks are registered at
            // once.
            rotator.IB();
            RegisterClicks();
        }
        public void Dispose()
        {
            // Of the three BSC wrappers, only ClubBinder is passed to UJ.AB here.
            UJ.AB(ClubBinder);
            PM.AB<SM>(clubMaterial);
            PM.AB<SM>(internationalMaterial);
            PM.AB<SM>(nationalMaterial);
            UJ.AB(rotator);
            UJ.AB(clubBinder);
            UJ.AB(internationalBinder);
            UJ.AB(nationalBinder);
            UJ.AB(binders);
        }
        public void ResumeColliders()
        {
            clubCollider.LM();
            nationalCollider.LM();
            internationalCollider.LM();
        }
        public void FadeInClubShadows(float duration)
        {
            // Fading the club shadow also fades the upper National shadow, with the same linear
            // ease and duration.
            ZJ.EB(clubShadow, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration);
            ZJ.EB(upperNationalShadow, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration);
        }
        public void FadeInInternationalShadow()
        {
            // Uses a fixed 0.1 second fade, unlike the paired fades that take a duration.
            ZJ.EB(internationalShadow, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.1f);
        }
        public void FadeInNationalShadows(float duration)
        {
            // The national shadow is paired with the upper International shadow.
            ZJ.EB(nationalShadow, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration);
            ZJ.EB(upperInternationalShadow, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration);
        }
        public void FadeOutClubShadows(float duration)
        {
            ZJ.EB(clubShadow, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration);
            ZJ.EB(upperNationalShadow, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration);
        }
        public void FadeOutNationalShadows(float duration)
        {
            ZJ.EB(nationalShadow, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration);
            ZJ.EB(upperInternationalShadow, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration);
        }
        public void UpdateBinders(bool national, bool international)
        {
            // Each flag picks SB when true and XB when false, independently of the other.
            if(national)
            {
                NationalBinder.SB();
            }else
            {
                NationalBinder.XB();
            }
            if(international)
            {
                InternationalBinder.SB();
            }else
            {
                InternationalBinder.XB();
            }
        }

        private static void ApplyMaterial(QD binder, SM material)
        {
            // Nine parts of every binder always get the material.
            RK.DB(binder,material,"BINDER_BOT");
            RK.DB(binder,material,"BINDER_BOT/BINDER_CLIP/CLIP_ANGLE");
            RK.DB(binder,material,"BINDER_BOT/BINDER_CLIP/CLIP_ARM");
            RK.DB(binder,material,"BINDER_BOT/BINDER_CLIP/CLIP_BASE");
            RK.DB(binder,material,"BINDER_BOT/BINDER_CLIP/CLIP_MAIN");
            RK.DB(binder,material,"BINDER_BOT/BINDER_CLIP/CLIP_TOPLIP");
            RK.DB(binder,material,"BINDER_BOT/BINDER_MID");
            RK.DB(binder,material,"BINDER_BOT/BINDER_MID/BINDER_TOP");
            RK.DB(binder,material,"BINDER_BOT/PAPER_STACK");
            // The two locked parts are painted only when RK.KB is true for the locked mid path;
            // otherwise the method returns early.
            if(!RK.KB(binder,"BINDER_BOT/BINDER_MID_LOCKED"))
            {
                return;
            }
            RK.DB(binder,material,"BINDER_BOT/BINDER_MID_LOCKED");
            RK.DB(binder,material,"BINDER_BOT/BINDER_MID_LOCKED/BINDER_TOP_LOCKED");
        }
        private void RegisterClicks()
        {
            RK.CB(clubCollider,OnClubClicked);
            RK.CB(nationalCollider,OnNationalClicked);
            RK.CB(internationalCollider,OnInternationalClicked);
        }
        private void InitColliders()
        {
            RK.OB(clubCollider);
            RK.OB(nationalCollider);
            RK.OB(internationalCollider);

            // Raises the binders object's FM by 10 after the colliders are prepared with RK.OB.
            binders.FM += 10f;
        }
        /// <summary>
        /// The collider and hit point are ignored; each handler only forwards to its constructor
        /// callback.
        /// </summary>
        private void OnClubClicked(QD collider, Vector3 point)
        {
            onClubSelected();
        }
        private void OnNationalClicked(QD collider, Vector3 point)
        {
            onNationalSelected();
        }
        private void OnInternationalClicked(QD collider, Vector3 point)
        {
            onInternationalSelected();
        }
    }
}
