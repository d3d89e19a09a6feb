/*
 * Builds one animated Kuto figure around a scene object created from gameObjectName, gives it its
 * materials and drives its Animator through named states. XR picks the concrete subclass from the
 * card type. Each subclass constructor runs after this one, so the body, eyes, flag and shadow
 * materials already exist when it passes its own paths to HB, calls RM or adds more materials.
 * Animation requests go through PlayState, which skips a state that is already playing; DP clears
 * that memory and freezes the Animator. ZM passes every material created here to EM.AB, and
 * subclasses extend it.
 */
using Dalvitro.Unity.TTT.DTO;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public abstract class HPD : QD
    {
        protected static int HH;

        /// <summary>
        /// Casting state fixed by each subclass constructor (KutoClub, KutoNational,
        /// KutoInternational or KutoGold in the subclasses shown); KY and LY play it.
        /// </summary>
        private readonly GPD CastingDefault;
        protected readonly OD JH;
        private Animator AnimatorComponent;
        private HM BodyMaterial;
        /// <summary>
        /// Last state started by PlayState or PlayStateAtRandomTime. It is null before the first
        /// start and after DP, which lets the next PlayState run even for the state that was
        /// playing before.
        /// </summary>
        private GPD? CurrentState;
        private HM EyesMaterial;
        private HM FlagMaterial;
        private HM FlagstickMaterial;
        /// <summary>
        /// Node returned by DB for the "shadow" child, kept so JY, QY and HideShadow can act on it.
        /// </summary>
        private OD Shadow;
        private HM ShadowMaterial;
        private OD WalkoffShadow;
        private HM WalkoffShadowMaterial;

        /// <summary>
        /// JH must be assigned first, because TL is copied from it and both setup methods read
        /// JH.TL or pass paths to JH.HB.
        /// </summary>
        protected HPD(string gameObjectName, ushort localisationIndex, GPD castingDefault)
        {
            CastingDefault = castingDefault;

            JH = LQ.CO.AO.BB.BB(null, null, null, null, gameObjectName);
            base.TL = JH.TL;
            SetupAnimator();
            SetupMaterials(localisationIndex);
        }

        /// <summary>
        /// Any value not listed, including AIB.ClubCard, falls through to IPD. For example, XR(3,
        /// AIB.GoldCard) builds a JPD named "Kuto" with localisation index 3 and casting state
        /// KutoGold.
        /// </summary>
        public static HPD XR(ushort index, AIB type, string gameObjectName = "Kuto")
        {
            switch (type)
            {
                case AIB.NationalCard:
                    return new RPD(gameObjectName, index);
                case AIB.InternationalCard:
                    return new LPD(gameObjectName, index);
                case AIB.WorldChampCard:
                    return new SPD(gameObjectName, index);
                case AIB.GoldCard:
                    return new JPD(gameObjectName, index);
                default:
                    return new IPD(gameObjectName, index);
            }
        }

        /// <summary>
        /// Passes to FlagMaterial.SB the same LQ.KQ.OO.DD lookup that SetupMaterials used, so the
        /// flag can follow a new localisation index without rebuilding the figure.
        /// </summary>
        public void GO(ushort localisationIndex)
        {
            FlagMaterial.SB(LQ.KQ.OO.DD(localisationIndex));
        }

        public void HY()
        {
            PlayState(GPD.KutoFightLeft);
        }
        public void IY()
        {
            PlayState(GPD.KutoFightRight);
        }

        /// <summary>
        /// Calls RM on the walk-off shadow at once, then starts a linear, non-looping EB tween of
        /// the main shadow toward 0. The tween gets 0.2 as its timing argument and HideShadow as
        /// its final callback argument.
        /// </summary>
        public void JY()
        {
            WalkoffShadow.RM();
            Shadow.EB(0.0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, HideShadow);
        }

        public void KY()
        {
            PlayState(CastingDefault);
        }
        public void LY()
        {
            // Restarts the casting state partway through instead of from its start; see
            // PlayStateAtRandomTime.
            PlayStateAtRandomTime(CastingDefault, 0.5f, 0.9f);
        }

        public void MY()
        {
            PlayState(GPD.KutoLose);
        }

        public void NY()
        {
            PlayState(GPD.KutoQuitLeft);
        }
        public void OY()
        {
            PlayState(GPD.KutoQuitRight);
        }

        /// <summary>
        /// Calls SM on both shadows, and VB first sets the shadow to 0, so the EB tween toward 1
        /// always starts from 0.
        /// </summary>
        public void QY()
        {
            WalkoffShadow.SM();
            Shadow.SM();
            Shadow.VB(0.0f, false);
            Shadow.EB(1.0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.2f, null, null);
        }

        /// <summary>
        /// Speed 0 freezes the Animator on its current frame. Clearing CurrentState makes the next
        /// PlayState restart and set speed back to 1, even for the same state.
        /// </summary>
        public void DP()
        {
            CurrentState = null;
            AnimatorComponent.speed = 0;
        }

        public void RY()
        {
            PlayState(GPD.KutoWin);
        }

        /// <summary>
        /// Releases the six materials SetupMaterials created. The eyes material also serves the
        /// teeth, so it appears only once.
        /// </summary>
        protected override void ZM()
        {
            EM.AB(BodyMaterial);
            EM.AB(EyesMaterial);
            EM.AB(FlagstickMaterial);
            EM.AB(ShadowMaterial);
            EM.AB(FlagMaterial);
            EM.AB(WalkoffShadowMaterial);
        }

        private void SetupMaterials(ushort localisationIndex)
        {
            // Flagstick, body and eyes share the LQ.LO.JO.KB source and differ only in texture;
            // the flag takes its texture from the localisation index.
            FlagstickMaterial = new IM(LQ.LO.JO.KB, LQ.KQ.NP.IB, null).LB();
            BodyMaterial = new IM(LQ.LO.JO.KB, LQ.KQ.NP.FB, null).LB();
            EyesMaterial = new IM(LQ.LO.JO.KB, LQ.KQ.NP.HB, null).LB();
            ShadowMaterial = new IM(LQ.LO.BB, LQ.KQ.NP.KB, null).LB();
            WalkoffShadowMaterial = new IM(LQ.LO.AB, LQ.KQ.NP.KB, null).LB();
            FlagMaterial = new IM(LQ.LO.LB, LQ.KQ.OO.DD(localisationIndex), null).LB();

            // The four figure materials share PB 3004; the shadows get the lower 3003 and 3001
            // below.
            FlagstickMaterial.PB = 3004;
            BodyMaterial.PB = 3004;
            EyesMaterial.PB = 3004;
            FlagMaterial.PB = 3004;

            // Eyes and body use the GarageBlur70 cube with rim 0.18 and mix 0.28; the flagstick
            // uses rim 0.2 and mix 1.
            EyesMaterial.OB.SetTexture("_Cube", LQ.IN.AB("GarageBlur70"));
            EyesMaterial.RB("_RimPower", 0.18f);
            EyesMaterial.RB("_ReflMix", 0.28f);

            BodyMaterial.OB.SetTexture("_Cube", LQ.IN.AB("GarageBlur70"));
            BodyMaterial.RB("_RimPower", 0.18f);
            BodyMaterial.RB("_ReflMix", 0.28f);

            FlagstickMaterial.OB.SetTexture("_Cube", LQ.IN.AB("GarageBlur70"));
            FlagstickMaterial.RB("_RimPower", 0.2f);
            FlagstickMaterial.RB("_ReflMix", 1);

            ShadowMaterial.PB = 3003;
            WalkoffShadowMaterial.PB = 3001;

            // These paths must match the loaded model's hierarchy. One EyesMaterial instance
            // serves the left eye, the right eye and the teeth.
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/L_shoulder/L_elbow/L_wrist/flagstick").DB(FlagstickMaterial);
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/L_shoulder/L_elbow/L_wrist/flagstick/flag").DB(FlagMaterial);
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/L_eyeCtrl/L_eye").DB(EyesMaterial);
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/R_eyeCtrl/R_eye").DB(EyesMaterial);
            JH.HB("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/teeth").DB(EyesMaterial);
            Shadow = JH.HB("shadow").DB(ShadowMaterial);
            WalkoffShadow = JH.HB("shadowWalkoff").DB(WalkoffShadowMaterial);

            // The body is skinned, so its material goes straight onto its SkinnedMeshRenderer
            // instead of through DB. Bone4 lets up to four bones influence each vertex.
            var body = JH.HB("KUTO_BODY");

            var bodySkinnedMeshRenderer = body.TL.GetComponent<SkinnedMeshRenderer>();

            bodySkinnedMeshRenderer.material = BodyMaterial.OB;
            bodySkinnedMeshRenderer.quality = SkinQuality.Bone4;
        }

        private void SetupAnimator()
        {
            // Resources.Load returns null if the asset is missing, and the as cast yields null if
            // the asset is not a RuntimeAnimatorController.
            AnimatorComponent = JH.TL.GetComponent<Animator>();
            AnimatorComponent.runtimeAnimatorController = Resources.Load("AnimatorControllers/MiletixAnimatorController") as RuntimeAnimatorController;

            // CurrentState is still null here, so this always starts KutoStatic.
            PlayState(GPD.KutoStatic);
        }

        /// <summary>
        /// State names come from the enum's ToString, so each GPD member used needs a same-named
        /// state on layer 0; for example, GPD.KutoWin plays "KutoWin". A repeated request returns
        /// early and leaves the running animation and speed untouched.
        /// </summary>
        private void PlayState(GPD state)
        {
            if (CurrentState == state)
            {
                return;
            }
            CurrentState = state;

            AnimatorComponent.speed = 1;
            AnimatorComponent.Play(state.ToString(), 0);
        }

        /// <summary>
        /// Unlike PlayState, this has no same-state check. The float Random.Range result is the
        /// normalized start time; with 0.5 and 0.9, a draw of 0.7 starts the state 70% of the way
        /// through.
        /// </summary>
        private void PlayStateAtRandomTime(GPD state, float minTime, float maxTime)
        {
            CurrentState = state;
            AnimatorComponent.speed = 1;

            var randT = UnityEngine.Random.Range(minTime, maxTime);
            AnimatorComponent.Play(state.ToString(), 0, randT);
        }

        /// <summary>
        /// Final step of the JY fade; calls RM on the shadow with 0.0.
        /// </summary>
        private void HideShadow()
        {
            Shadow.RM(0.0f);
        }
    }
}
