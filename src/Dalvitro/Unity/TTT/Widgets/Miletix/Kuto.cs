/*
 * Builds a figure from one shared model, with looks that depend on the player's card. The abstract
 * Kuto base instantiates the model, attaches its Animator and creates the body, eye, flag and
 * shadow materials that every tier shares. Each subclass constructor then runs after that setup to
 * scale, hide or re-material the tier's accessories. Kuto.Create maps a PlayerCards value to a
 * subclass. Callers drive the figure through the public animation methods, which all go through
 * PlayAnim or PlayAnimFrom on one Animator, and through the shadow and flag methods. Each material
 * is retained once when built and released in OnDispose, with subclasses releasing theirs after
 * the base set.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Models.Domain;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Widgets.Miletix
{
    /// <summary>
    /// Fallback tier for any card without its own case in Create. It shrinks the model to 80% and
    /// hides every accessory: crown, lanyards, ball, gold tooth, trophy and all medals. Only the
    /// shared body, eyes, flag and shadows remain, and since it creates no materials of its own it
    /// needs no OnDispose override.
    /// </summary>
    public class ClubKuto : Kuto
    {
        public ClubKuto(string name, ushort flagCode)
            : base(name, flagCode, AnimationStates.KutoClub)
        {
            // KutoGeometry is the instantiated model, so the uniform scale also shrinks its
            // children, the shadows included.
            KutoGeometry.LocalScale = new Vector3(0.8f, 0.8f, 0.8f);
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").Disable();
            KutoGeometry.FindChild("ACCESSORIES/lanyardFirst").Disable();
            KutoGeometry.FindChild("ACCESSORIES/lanyardSecond").Disable();
            KutoGeometry.FindChild("ballAnim/BALL").Disable();
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").Disable();
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase").Disable();
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop").Disable();
            KutoGeometry.FindChild("medalClubSecond_ROTATE/medalClubSecond").Disable();
            KutoGeometry.FindChild("medalsFirst_ROTATE/medalClubFirst").Disable();
            KutoGeometry.FindChild("medalsFirst_ROTATE/medalNational").Disable();
        }
    }

    /// <summary>
    /// Top tier: it hides only the ball and the first club medal, and every kept accessory gets its
    /// own retained material in KutoRenderQueue.
    /// </summary>
    public class GoldKuto : Kuto
    {
        /// <summary>
        /// There is one material per accessory. trophyMaterial is shared by both trophy parts but
        /// is still retained and released only once.
        /// </summary>
        private readonly IMaterialis crownMaterial;
        private readonly IMaterialis goldToothMaterial;
        private readonly IMaterialis lanyardFirstMaterial;
        private readonly IMaterialis lanyardSecondMaterial;
        private readonly IMaterialis medalInternationalMaterial;
        private readonly IMaterialis medalNationalMaterial;
        private readonly IMaterialis trophyMaterial;

        public GoldKuto(string name, ushort flagCode)
            : base(name, flagCode, AnimationStates.KutoGold)
        {
            KutoGeometry.FindChild("ballAnim/BALL").Disable();
            KutoGeometry.FindChild("medalsFirst_ROTATE/medalClubFirst").Disable();
            // Lanyard and medal textures are chosen by card value, so this tier reuses the
            // national and international textures.
            lanyardFirstMaterial = (new Materialis(Assets.Shaders.SelfIllumNoCull, Assets.Textures.Miletix.Lanyard(PlayerCards.NationalCard))).Retain();
            lanyardSecondMaterial = (new Materialis(Assets.Shaders.SelfIllumNoCull, Assets.Textures.Miletix.Lanyard(PlayerCards.InternationalCard))).Retain();
            medalNationalMaterial = ((new Materialis(Assets.Shaders.Custom.RefAdd, Assets.Textures.Miletix.Medal(PlayerCards.NationalCard)))).Retain();
            medalInternationalMaterial = ((new Materialis(Assets.Shaders.Custom.RefAdd, Assets.Textures.Miletix.Medal(PlayerCards.InternationalCard)))).Retain();
            trophyMaterial = ((new Materialis(Assets.Shaders.Custom.RefAdd, Assets.Textures.Miletix.Trophy))).Retain();
            crownMaterial = ((new Materialis(Assets.Shaders.Custom.RefAdd, Assets.Textures.Miletix.Crown))).Retain();
            goldToothMaterial = ((new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Miletix.GoldTooth))).Retain();
            // These share the figure's queue of 3004, while the shadow sits one below it at 3003.
            lanyardFirstMaterial.RenderQueue = KutoRenderQueue;
            lanyardSecondMaterial.RenderQueue = KutoRenderQueue;
            medalNationalMaterial.RenderQueue = KutoRenderQueue;
            medalInternationalMaterial.RenderQueue = KutoRenderQueue;
            trophyMaterial.RenderQueue = KutoRenderQueue;
            crownMaterial.RenderQueue = KutoRenderQueue;
            goldToothMaterial.RenderQueue = KutoRenderQueue;
            // Only the RefAdd materials get a cube map and _RimPower/_ReflMix values; the
            // self-illuminated lanyard and gold tooth materials keep their shader's values.
            medalNationalMaterial.Material.SetTexture("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur70"));
            medalNationalMaterial.SetFloat("_RimPower", 0f);
            medalNationalMaterial.SetFloat("_ReflMix", 0.7f);
            medalInternationalMaterial.Material.SetTexture("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur70"));
            medalInternationalMaterial.SetFloat("_RimPower", 0.25f);
            medalInternationalMaterial.SetFloat("_ReflMix", 0.75f);
            trophyMaterial.Material.SetTexture("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur25"));
            trophyMaterial.SetFloat("_RimPower", 0.17f);
            trophyMaterial.SetFloat("_ReflMix", 0.7f);
            // The crown alone uses the golden cube map and the highest rim power of the set, 0.6.
            crownMaterial.Material.SetTexture("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur25_GOLDEN"));
            crownMaterial.SetFloat("_RimPower", 0.6f);
            crownMaterial.SetFloat("_ReflMix", 0.65f);
            // Lanyards are skinned meshes, so their material is set directly on the Renderer
            // rather than through AddMaterial, and skin quality is raised to four bone weights per
            // vertex. The cast throws if the child does not implement IHaveGameObject.
            IHaveGameObject lanyardFirst = (IHaveGameObject) KutoGeometry.FindChild("ACCESSORIES/lanyardFirst");
            lanyardFirst.GameObject.GetComponent<Renderer>().material = lanyardFirstMaterial.Material;
            lanyardFirst.GameObject.GetComponent<SkinnedMeshRenderer>().quality = SkinQuality.Bone4;
            IHaveGameObject lanyardSecond = (IHaveGameObject) KutoGeometry.FindChild("ACCESSORIES/lanyardSecond");
            lanyardSecond.GameObject.GetComponent<Renderer>().material = lanyardSecondMaterial.Material;
            lanyardSecond.GameObject.GetComponent<SkinnedMeshRenderer>().quality = SkinQuality.Bone4;
            KutoGeometry.FindChild("medalClubSecond_ROTATE/medalClubSecond").AddMaterial(medalNationalMaterial);
            KutoGeometry.FindChild("medalsFirst_ROTATE/medalNational").AddMaterial(medalInternationalMaterial);
            // Both trophy parts receive the same material instance.
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase").AddMaterial(trophyMaterial);
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop").AddMaterial(trophyMaterial);
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").AddMaterial(crownMaterial);
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").AddMaterial(goldToothMaterial);
        }

        /// <summary>
        /// The base releases its shared materials first, then this tier's seven. Each was retained
        /// once in the constructor, so each gets one release.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            lanyardFirstMaterial.ReleaseIfNotNull();
            lanyardSecondMaterial.ReleaseIfNotNull();
            medalNationalMaterial.ReleaseIfNotNull();
            medalInternationalMaterial.ReleaseIfNotNull();
            trophyMaterial.ReleaseIfNotNull();
            crownMaterial.ReleaseIfNotNull();
            goldToothMaterial.ReleaseIfNotNull();
        }
    }

    /// <summary>
    /// Middle tier: it hides the crown, ball, gold tooth, trophy and first club medal. The two
    /// lanyards and the two remaining medals get the same four materials and values that GoldKuto
    /// gives them.
    /// </summary>
    public class InternationalKuto : Kuto
    {
        private readonly IMaterialis lanyardFirstMaterial;
        private readonly IMaterialis lanyardSecondMaterial;
        private readonly IMaterialis medalInternationalMaterial;
        private readonly IMaterialis medalNationalMaterial;

        public InternationalKuto(string name, ushort flagCode)
            : base(name, flagCode, AnimationStates.KutoInternational)
        {
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/headItemBase/crown").Disable();
            KutoGeometry.FindChild("ballAnim/BALL").Disable();
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/goldTooth").Disable();
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyBase").Disable();
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/R_shoulder/R_elbow/R_wrist/R_hand/trophyTop").Disable();
            KutoGeometry.FindChild("medalsFirst_ROTATE/medalClubFirst").Disable();
            lanyardFirstMaterial = (new Materialis(Assets.Shaders.SelfIllumNoCull, Assets.Textures.Miletix.Lanyard(PlayerCards.NationalCard))).Retain();
            lanyardSecondMaterial = (new Materialis(Assets.Shaders.SelfIllumNoCull, Assets.Textures.Miletix.Lanyard(PlayerCards.InternationalCard))).Retain();
            medalNationalMaterial = ((new Materialis(Assets.Shaders.Custom.RefAdd, Assets.Textures.Miletix.Medal(PlayerCards.NationalCard)))).Retain();
            medalInternationalMaterial = ((new Materialis(Assets.Shaders.Custom.RefAdd, Assets.Textures.Miletix.Medal(PlayerCards.InternationalCard)))).Retain();
            lanyardFirstMaterial.RenderQueue = KutoRenderQueue;
            lanyardSecondMaterial.RenderQueue = KutoRenderQueue;
            medalNationalMaterial.RenderQueue = KutoRenderQueue;
            medalInternationalMaterial.RenderQueue = KutoRenderQueue;
            medalNationalMaterial.Material.SetTexture("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur70"));
            medalNationalMaterial.SetFloat("_RimPower", 0f);
            medalNationalMaterial.SetFloat("_ReflMix", 0.7f);
            medalInternationalMaterial.Material.SetTexture("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur70"));
            medalInternationalMaterial.SetFloat("_RimPower", 0.25f);
            medalInternationalMaterial.SetFloat("_ReflMix", 0.75f);
            // These are handled like GoldKuto's lanyards: the material goes directly on the
            // Renderer and skin quality is set to Bone4.
            IHaveGameObject lanyardFirst = (IHaveGameObject) KutoGeometry.FindChild("ACCESSORIES/lanyardFirst");
            lanyardFirst.GameObject.GetComponent<Renderer>().material = lanyardFirstMaterial.Material;
            lanyardFirst.GameObject.GetComponent<SkinnedMeshRenderer>().quality = SkinQuality.Bone4;
            IHaveGameObject lanyardSecond = (IHaveGameObject) KutoGeometry.FindChild("ACCESSORIES/lanyardSecond");
            lanyardSecond.GameObject.GetComponent<Renderer>().material = lanyardSecondMaterial.Material;
            lanyardSecond.GameObject.GetComponent<SkinnedMeshRenderer>().quality = SkinQuality.Bone4;
            KutoGeometry.FindChild("medalClubSecond_ROTATE/medalClubSecond").AddMaterial(medalNationalMaterial);
            KutoGeometry.FindChild("medalsFirst_ROTATE/medalNational").AddMaterial(medalInternationalMaterial);
        }

        /// <summary>
        /// The base materials are released first, then this tier's four, each retained once in the
        /// constructor.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            lanyardFirstMaterial.ReleaseIfNotNull();
            lanyardSecondMaterial.ReleaseIfNotNull();
            medalNationalMaterial.ReleaseIfNotNull();
            medalInternationalMaterial.ReleaseIfNotNull();
        }
    }

    /// <summary>
    /// The common base for every tier; subclasses differ only in idle state, accessories and their
    /// materials.
    /// </summary>
    public abstract class Kuto : Instance
    {
        /// <summary>
        /// This queue is shared by every figure material. The shadow uses one less and the walk-off
        /// shadow 3001, so both shadows sit below the figure.
        /// </summary>
        protected const int KutoRenderQueue = 3004;
        /// <summary>
        /// The tier-specific idle state, replayed by Idle and IdleWithOffset.
        /// </summary>
        private readonly AnimationStates idleState;
        protected readonly IInstance KutoGeometry;
        private Animator animatorController;
        private IMaterialis bodyMaterial;
        /// <summary>
        /// Holds the last state passed to PlayAnim or PlayAnimFrom. It is null after Stop, which
        /// lets the next PlayAnim go through even for the state that was showing.
        /// </summary>
        private AnimationStates? currAnim;
        private IMaterialis eyeAndTeethMaterial;
        private IMaterialis flagMaterial;
        private IMaterialis flagStickMaterial;
        private IInstance shadow;
        private IMaterialis shadowMaterial;
        private IInstance shadowWalkOff;
        private IMaterialis shadowWalkOffMaterial;

        /// <summary>
        /// Order matters here. KutoGeometry must exist before CreateAnimatorController reads its
        /// Animator and before materials are attached to its children. All of this finishes before
        /// the subclass constructor body starts using KutoGeometry.
        /// </summary>
        protected Kuto(string name, ushort flagCode, AnimationStates idleState)
        {
            this.idleState = idleState;
            KutoGeometry = Assets.Models.PlayerCardKuto.Kuto.Instantiate(name: name);
            // Makes this object expose the instantiated model's GameObject as its own.
            GameObject = ((IHaveGameObject) KutoGeometry).GameObject;
            CreateAnimatorController();
            CreateAndAssignSharedMaterials(flagCode);
        }

        /// <summary>
        /// Any card value without its own case falls through to ClubKuto. Example: Create(code,
        /// PlayerCards.GoldCard) returns a GoldKuto whose idle state is KutoGold.
        /// </summary>
        public static Kuto Create(ushort flagCode, PlayerCards playerCard, string name = "Kuto")
        {
            switch (playerCard)
            {
                case PlayerCards.NationalCard:
                    return new NationalKuto(name, flagCode);
                case PlayerCards.InternationalCard:
                    return new InternationalKuto(name, flagCode);
                case PlayerCards.WorldChampCard:
                    return new WorldChampKuto(name, flagCode);
                case PlayerCards.GoldCard:
                    return new GoldKuto(name, flagCode);
                default:
                    return new ClubKuto(name, flagCode);
            }
        }

        /// <summary>
        /// The flag child holds flagMaterial, so swapping its main texture for the atlas entry of
        /// this code changes the shown flag in place, with no reassignment.
        /// </summary>
        public void ChangeFlag(ushort code)
        {
            flagMaterial.SetMainTexture(Assets.Textures.Atlases.Flag(code));
        }

        public void FightLeft()
        {
            PlayAnim(AnimationStates.KutoFightLeft);
        }

        public void FightRight()
        {
            PlayAnim(AnimationStates.KutoFightRight);
        }

        /// <summary>
        /// The walk-off shadow vanishes at once. The main shadow fades to transparent over 0.2
        /// seconds and is disabled only when the fade completes.
        /// </summary>
        public void HideShadow()
        {
            shadowWalkOff.Disable();
            shadow.FadeTo(0f, time: 0.2f, onComplete: () => shadow.Disable());
        }

        public void Idle()
        {
            PlayAnim(idleState);
        }

        /// <summary>
        /// Restarts the idle state at a random normalized time between 0.5 and 0.9, so figures
        /// idling together fall out of step. Unlike Idle, it restarts even when the idle state is
        /// already current.
        /// </summary>
        public void IdleWithOffset()
        {
            PlayAnimFrom(idleState, 0.5f, 0.9f);
        }

        public void Lose()
        {
            PlayAnim(AnimationStates.KutoLose);
        }

        public void QuitLeft()
        {
            PlayAnim(AnimationStates.KutoQuitLeft);
        }

        public void QuitRight()
        {
            PlayAnim(AnimationStates.KutoQuitRight);
        }

        /// <summary>
        /// Alpha is forced to 0 before fading to 1, so the fade always covers the full range even
        /// when HideShadow left the shadow transparent.
        /// </summary>
        public void ShowShadow()
        {
            shadowWalkOff.Enable();
            shadow.Enable();
            shadow.SetAlpha(0f);
            shadow.FadeTo(1f, time: 0.2f);
        }

        /// <summary>
        /// Freezes the Animator on its current frame without changing state. Clearing currAnim lets
        /// the next PlayAnim call, which resets speed to 1, go through even for the same state.
        /// </summary>
        public void Stop()
        {
            currAnim = null;
            animatorController.speed = 0f;
        }

        public void Win()
        {
            PlayAnim(AnimationStates.KutoWin);
        }

        /// <summary>
        /// Releases the six shared materials. eyeAndTeethMaterial is attached to three children but
        /// retained once, so one release balances it.
        /// </summary>
        protected override void OnDispose()
        {
            bodyMaterial.ReleaseIfNotNull();
            eyeAndTeethMaterial.ReleaseIfNotNull();
            flagStickMaterial.ReleaseIfNotNull();
            shadowMaterial.ReleaseIfNotNull();
            flagMaterial.ReleaseIfNotNull();
            shadowWalkOffMaterial.ReleaseIfNotNull();
        }

        /// <summary>
        /// Creates the six materials that all tiers share. Body, eyes/teeth and flag stick use
        /// RefAdd with the GarageBlur70 cube map. The flag is self-illuminated with its atlas
        /// texture. Two alpha shadow materials use the same shadow texture with different shaders.
        /// </summary>
        private void CreateAndAssignSharedMaterials(ushort flagCode)
        {
            flagStickMaterial = (new Materialis(Assets.Shaders.Custom.RefAdd, Assets.Textures.Miletix.FlagStick)).Retain();
            bodyMaterial = ((new Materialis(Assets.Shaders.Custom.RefAdd, Assets.Textures.Miletix.Body))).Retain();
            eyeAndTeethMaterial = ((new Materialis(Assets.Shaders.Custom.RefAdd, Assets.Textures.Miletix.EyeAndTeeth))).Retain();
            shadowMaterial = ((new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Miletix.Shadow))).Retain();
            shadowWalkOffMaterial = ((new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Miletix.Shadow))).Retain();
            flagMaterial = ((new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Atlases.Flag(flagCode)))).Retain();
            flagStickMaterial.RenderQueue = KutoRenderQueue;
            bodyMaterial.RenderQueue = KutoRenderQueue;
            eyeAndTeethMaterial.RenderQueue = KutoRenderQueue;
            flagMaterial.RenderQueue = KutoRenderQueue;
            eyeAndTeethMaterial.Material.SetTexture("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur70"));
            eyeAndTeethMaterial.SetFloat("_RimPower", 0.18f);
            eyeAndTeethMaterial.SetFloat("_ReflMix", 0.28f);
            bodyMaterial.Material.SetTexture("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur70"));
            bodyMaterial.SetFloat("_RimPower", 0.18f);
            bodyMaterial.SetFloat("_ReflMix", 0.28f);
            flagStickMaterial.Material.SetTexture("_Cube", Assets.CubeMaps.KutoGarage("GarageBlur70"));
            flagStickMaterial.SetFloat("_RimPower", 0.2f);
            flagStickMaterial.SetFloat("_ReflMix", 1);
            // The shadow at 3003 and the walk-off shadow at 3001 sit below the figure's 3004, so
            // in Unity's ascending queue order both draw before it.
            shadowMaterial.RenderQueue = KutoRenderQueue - 1;
            shadowWalkOffMaterial.RenderQueue = 3001;
            // eyeAndTeethMaterial goes on both eyes and the teeth, so one change to it affects all
            // three.
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/L_shoulder/L_elbow/L_wrist/flagstick").AddMaterial(flagStickMaterial);
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/L_shoulder/L_elbow/L_wrist/flagstick/flag").AddMaterial(flagMaterial);
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/L_eyeCtrl/L_eye").AddMaterial(eyeAndTeethMaterial);
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/R_eyeCtrl/R_eye").AddMaterial(eyeAndTeethMaterial);
            KutoGeometry.FindChild("KUTO_STAGE/INTERIM/MASTER/hips/shoulderJt/headChain/teethControl/teethRepo/teeth").AddMaterial(eyeAndTeethMaterial);
            // The return values of AddMaterial are kept as the shadow handles that ShowShadow and
            // HideShadow toggle.
            shadow = KutoGeometry.FindChild("shadow").AddMaterial(shadowMaterial);
            shadowWalkOff = KutoGeometry.FindChild("shadowWalkoff").AddMaterial(shadowWalkOffMaterial);
            // The body is a skinned mesh, handled like the lanyards: its material is set on the
            // Renderer and its skin quality raised to Bone4.
            IHaveGameObject bodyGameObject = (IHaveGameObject) KutoGeometry.FindChild("KUTO_BODY");
            bodyGameObject.GameObject.GetComponent<Renderer>().material = bodyMaterial.Material;
            bodyGameObject.GameObject.GetComponent<SkinnedMeshRenderer>().quality = SkinQuality.Bone4;
        }

        /// <summary>
        /// Loads the shared animator controller onto the model's Animator and starts KutoStatic, so
        /// a new figure is posed before any caller picks an animation. Afterwards currAnim is
        /// KutoStatic.
        /// </summary>
        private void CreateAnimatorController()
        {
            animatorController = ((IHaveGameObject) KutoGeometry).GameObject.GetComponent<Animator>();
            animatorController.runtimeAnimatorController = Resources.Load("AnimatorControllers/MiletixAnimatorController") as RuntimeAnimatorController;
            PlayAnim(AnimationStates.KutoStatic);
        }

        /// <summary>
        /// Returns early when anim equals currAnim, so repeated calls such as Idle, Idle do not
        /// replay the state. Otherwise it records anim, sets speed back to 1 in case Stop left it
        /// at 0, and plays on layer 0 the Animator state named after the enum member.
        /// </summary>
        private void PlayAnim(AnimationStates anim)
        {
            if (currAnim == anim) return;
            currAnim = anim;
            animatorController.speed = 1f;
            animatorController.Play(anim.ToString(), 0);
        }

        /// <summary>
        /// There is no duplicate check, so each call replays anim. Random.Range on floats includes
        /// both ends, so with 0.5 and 0.9 the start lands anywhere from halfway to 90% through the
        /// state, passed as normalized time.
        /// </summary>
        private void PlayAnimFrom(AnimationStates anim, float from, float to)
        {
            currAnim = anim;
            animatorController.speed = 1f;
            var startTime = UnityEngine.Random.Range(from, to);
            animatorController.Play(anim.ToString(), 0, startTime);
        }
    }
}
