/*
 * Builds and runs an options screen of four 3D objects (audio, controls, credits, profile) plus a
 * restore-purchases button that is only real when OD.DB<OV>().get_FB() is true, all grouped under
 * objects and root. ME builds everything and hooks OnBack onto the menu bar, and LE starts the
 * camera sequence that ends in the ShowObjects iterator. A hit on an object runs its Open* method,
 * which goes through OpenSubmenu and is later closed through OnSubmenuClosing, OnSubmenuClosed and
 * OnMenuRestored. The busy flag admits one submenu or restore at a time, from an Open* call until
 * OnMenuRestored. OnBack hides and tears down the objects and calls onExit, while KE hands the
 * camera on and calls Release from its callback.
 */
using System;
using System.Collections;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Implements DCB, IDisposable and ECB; the public KE, LE, ME, JE and OE methods are the entry
    /// points, and the private methods are reached from them, from menuBar, from the hit handlers
    /// or from callbacks.
    /// </summary>
    public sealed class NSC:DCB, IDisposable, ECB
    {
        /// <summary>
        /// Receives OnBack through NB in ME and gets the same delegate back through KB in Release;
        /// every Open* method and the close path also call into it.
        /// </summary>
        private readonly GLD menuBar;
        private readonly WM root;
        private readonly UIB sceneUi;
        /// <summary>
        /// Invoked only from OnBack, with 0.6f.
        /// </summary>
        private readonly Action<float> onExit;
        /// <summary>
        /// Last point of the path MoveCameraRig passes; computed once in the constructor by GN.KB
        /// from two points that differ only in y (5.806 and 6.2).
        /// </summary>
        private readonly Vector3 cameraTarget;
        private QD audioObject;
        /// <summary>
        /// The IDisposable given to the latest OpenSubmenu call; OnSubmenuClosed passes it to
        /// UJ.AB.
        /// </summary>
        private IDisposable activeSubmenu;
        private QD controlsObject;
        private QD creditsObject;
        /// <summary>
        /// Set by HideObjects; once true, Release skips root because DestroyObjects, scheduled on
        /// the same path, passes root to UJ.AB itself.
        /// </summary>
        private bool exiting;
        /// <summary>
        /// Set by KE so that a later Dispose does not call Release a second time, since KE's
        /// callback already calls it.
        /// </summary>
        private bool handedOver;
        /// <summary>
        /// True from an accepted Open* or RestorePurchases call until OnMenuRestored; each of those
        /// entry points returns at once while it is set, so a second hit during a submenu is
        /// ignored.
        /// </summary>
        private bool busy;
        /// <summary>
        /// Passed as the parent argument to every object built in ME except the restore button,
        /// which gets root.
        /// </summary>
        private QD objects;
        private QD profileObject;
        private NLD cameraRig;
        /// <summary>
        /// Assigned only in ShowObjects, from ES.MB.YD(); HideObjects, OpenSubmenu and ShowMenu
        /// call into it afterwards.
        /// </summary>
        private XR music;
        private SM cardMaterial;
        private SM cardShadowMaterial;
        private SM membersCardMaterial;
        private SM creditsMaterial;
        /// <summary>
        /// Set only by OpenProfile, yet OnSubmenuClosing passes it to UJ.AB whichever submenu is
        /// closing.
        /// </summary>
        private IDisposable profileScreen;
        /// <summary>
        /// Stays null when CreateRestoreButton takes its early return.
        /// </summary>
        private SM restoreButtonMaterial;
        /// <summary>
        /// Holds a new OH when the OD.DB&lt;OV&gt;().get_FB() check fails, so the later ZJ, JI and
        /// UJ calls always receive an object.
        /// </summary>
        private TD restoreButton;
        /// <summary>
        /// Kept in a field, unlike the other audio materials, so Release can hand it to PM.AB; its
        /// GC supplies the cabinet texture.
        /// </summary>
        private NN speakerMaterial;

        /// <summary>
        /// Stores the rig, bar and exit callback and builds the sceneUi and root containers under
        /// parent; the visible objects are created later in ME.
        /// </summary>
        public NSC(
            QD parent,
            NLD rig,
            GLD bar,
            Action<float> exit)
        {
            cameraRig = rig;
            menuBar = bar;
            onExit = exit;
            this.sceneUi = new UIB("OptionsController");
            root = new WM("OptionsController", parent, null);
            this.cameraTarget = GN.KB(
                new Vector3(
                    4.511f,
                    5.806f,
                    -5.336f),
                new Vector3(
                    4.511f,
                    6.2f,
                    -5.336f));
        }

        /// <summary>
        /// Starts MoveCameraTo toward target, then the callback passed to NJ.AB(3.6f).BB calls
        /// Release and then done. handedOver is set first so that a Dispose arriving afterwards
        /// returns without releasing again.
        /// </summary>
        public void KE(ORC target, Action done)
        {
            this.handedOver = true;
            MoveCameraTo(target);
            LLD.HLD.FB.KW(1f, 0.3f, null);
            // 3.6f is 0.1 above the 3.5f that both paths in MoveCameraTo receive.
            NJ.AB(3.6f).BB(
                delegate ()
                    {
                        Release();
                        done.Invoke();
                    });
        }

        /// <summary>
        /// Registers this with LHB.EB (OnSubmenuClosed does the same), calls SLD.GB, starts
        /// MoveCameraRig and hands OnCameraArrived to NJ.AB(0.3f).BB, which leads on to
        /// AnimateCameraIn and ShowObjects.
        /// </summary>
        public void LE()
        {
            LHB.EB(this);
            SLD.GB();
            this.MoveCameraRig();
            NJ.AB(0.3f).BB(OnCameraArrived);
        }

        /// <summary>
        /// Returns early after KE, because KE's own callback calls Release.
        /// </summary>
        public void Dispose()
        {
            if (this.handedOver) return;
            this.Release();
        }

        /// <summary>
        /// Builds all the objects and wires OnBack before invoking done. objects must exist before
        /// the Create* calls, because all of them except CreateRestoreButton pass it as the parent
        /// argument.
        /// </summary>
        public void ME(
            Action done)
        {
            menuBar.NB(OnBack);
            this.objects = new UM(
                "Objects",
                new Vector3?(),
                root,
                new Quaternion?());
            this.CreateAudio();
            this.CreateControls();
            CreateCredits();
            this.CreateProfile();
            this.CreateRestoreButton();
            // Passes 10f here; ShowObjects later makes the same KK.FB call with 0f.
            KK.FB(
                this.objects,
                10f);
            done.Invoke();
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public EVD JE()
        {
            return null;
        }

        /// <summary>
        /// Passes cameraRig.DW() a target that keeps the rig's current FM as y and sets x and z to
        /// 1.21 and -3.032. done goes in as the completion argument, so it is not invoked directly
        /// here.
        /// </summary>
        public void OE(Action done)
        {
            ZJ.JB(
                cameraRig.DW(),
                new float?(0f),
                iTween.EaseType.easeInOutQuad,
                new bool?(false),
                null,
                new Vector3?(
                    new Vector3(
                        1.21f,
                        cameraRig.FM,
                        -3.032f)),
                new float?(.25f),
                null,
                null,
                null,
                null,
                iTween.LoopType.none,
                done,
                null);
        }

        /// <summary>
        /// Sets LLD.HLD.HB.VL, then nests a ZJ.JB inside ZJ.SB, both given 0.6f and 2.5f. LX is
        /// called before the calls and KX only in the outer completion callback, so the two calls
        /// bracket the whole move.
        /// </summary>
        private void AnimateCameraIn()
        {
            LLD.HLD.EB.LX();
            LLD.HLD.HB.VL =
                new Vector3(
                    -1.415f,
                    3.213f,
                    -6.494f);
            ZJ.SB(
                ZJ.JB(
                    LLD.HLD.EB,
                    new float?(0.6f),
                    iTween.EaseType.easeInOutQuad,
                    new bool?(false),
                    null,
                    new Vector3?(
                        new Vector3(
                            9.032f,
                            4.37f,
                            1.411f)),
                    new float?(2.5f),
                    null,
                    null,
                    null,
                    null,
                    iTween.LoopType.none,
                    null,
                    null),
                new float?(0.6f),
                iTween.EaseType.easeInOutQuad,
                new bool?(true),
                iTween.LoopType.none,
                new float?(2.5f),
                null,
                new float?(5.047025f),
                new float?(52.88606f),
                new float?(0f),
                delegate ()
                    {
                        LLD.HLD.EB.KX();
                    });
        }

        /// <summary>
        /// Unity coroutine iterator, handed to AK.AB by StartShowObjects. The WaitForSeconds yields
        /// of 0.1, 0.4, 0.1, 0.1 and 0.6 place its steps at 0, 0.1, 0.5, 0.6, 0.7 and 1.3 seconds
        /// after the first resume. done is not invoked here; it goes to the credits ZJ.JB as its
        /// completion argument.
        /// </summary>
        private IEnumerator ShowObjects(
            Action done)
        {
            // The first step sets a value for each object before anything moves. Each later ZJ.JB
            // call passes its pair: controls and audio from -3f to 0f, profile from 13.21f to
            // 1.66f, and credits from 8f to 5.618f, which is the y that CreateCredits gives
            // creditsObject.
            KK.FB(
                this.objects,
                0f);
            KK.EB(
                this.controlsObject,
                -3f);
            KK.EB(
                this.audioObject,
                -3f);
            KK.EB(
                this.profileObject,
                13.21f);
            KK.FB(
                this.creditsObject,
                8f);
            yield return new WaitForSeconds(.1f);
            ZJ.JB(
                this.controlsObject,
                null,
                iTween.EaseType.easeOutQuad,
                null,
                null,
                null,
                new float?(0.4f),
                new float?(0f),
                null,
                null,
                null,
                iTween.LoopType.none,
                null,
                null);
            yield return new WaitForSeconds(0.4f);
            ZJ.JB(
                this.profileObject,
                null,
                iTween.EaseType.easeOutQuad,
                null,
                null,
                null,
                new float?(0.4f),
                new float?(1.66f),
                null,
                null,
                null,
                iTween.LoopType.none,
                null,
                null);
            // Runs at the 0.5 s mark together with the profile step; menuBar.OB is also called
            // when a submenu closes.
            ES.MB.VC().WB(0f);
            this.menuBar.OB();
            yield return new WaitForSeconds(.1f);
            ZJ.JB(
                this.audioObject,
                null,
                iTween.EaseType.easeOutQuad,
                null,
                null,
                null,
                new float?(0.4f),
                new float?(0f),
                null,
                null,
                null,
                iTween.LoopType.none,
                null,
                null);
            // music is first assigned here, at the 0.6 s mark.
            this.music = ES.MB.YD();
            this.music.WB(0f);
            yield return new WaitForSeconds(.1f);
            ZJ.JB(
                this.creditsObject,
                null,
                iTween.EaseType.easeOutQuad,
                null,
                null,
                null,
                new float?(0.5f),
                null,
                new float?(5.618f),
                null,
                null,
                iTween.LoopType.none,
                done,
                null);
            // Counterpart of the ML.HB(0f) calls in CreateCredits and HideObjects.
            this.creditsObject.ML.DB.JB(
                0f,
                null);
            yield return new WaitForSeconds(0.6f);
            // Final step at 1.3 s; OnMenuRestored repeats this exact JI.RB call for the restore
            // button.
            JI.RB(
                this.restoreButton,
                null,
                iTween.EaseType.linear,
                null,
                new float?(0.4f),
                20f,
                null,
                iTween.LoopType.none,
                null);
        }

        /// <summary>
        /// Sends cameraRig along a two-point path, a fixed point at (3.73, 4.33, -5.3) and then
        /// cameraTarget, with 1f and 2.5f. ZJ.SB wraps it with the same 1f and 2.5f plus 161f.
        /// </summary>
        private void MoveCameraRig()
        {
            ZJ.SB(
                ZJ.JB(
                    cameraRig,
                    new float?(1f),
                    iTween.EaseType.easeInOutQuad,
                    new bool?(false),
                    new[]{
                        new Vector3(
                            3.73f,
                            4.33f,
                            -5.3f),
                        this.cameraTarget},
                    null,
                    new float?(2.5f),
                    null,
                    null,
                    null,
                    null,
                    iTween.LoopType.none,
                    null,
                    null),
                new float?(1f),
                iTween.EaseType.easeInOutQuad,
                null,
                iTween.LoopType.none,
                new float?(2.5f),
                null,
                null,
                new float?(161f),
                null,
                null);
        }

        /// <summary>
        /// Calls cameraRig.ZO() before anything else, then runs two paths with 3.5f each.
        /// LLD.HLD.EB goes through (0, 4, -8) to target.get_EB(), and LLD.HLD.HB goes through (0,
        /// 3.4, -1.5) to target.get_FB().
        /// </summary>
        private void MoveCameraTo(
            ORC target)
        {
            cameraRig.ZO();
            ZJ.JB(
                LLD.HLD.EB,
                null,
                iTween.EaseType.easeInOutQuad,
                null,
                new[]{
                    new Vector3(
                        0f,
                        4f,
                        -8f),
                    target.get_EB()},
                null,
                new float?(3.5f),
                null,
                null,
                null,
                null,
                iTween.LoopType.none,
                null,
                null);
            ZJ.JB(
                LLD.HLD.HB,
                null,
                iTween.EaseType.easeInOutQuad,
                null,
                new[]{
                    new Vector3(
                        0f,
                        3.4f,
                        -1.5f),
                    target.get_FB()},
                null,
                new float?(3.5f),
                null,
                null,
                null,
                null,
                iTween.LoopType.none,
                null,
                null);
        }

        /// <summary>
        /// Exit counterpart of ShowObjects. It passes 8f in the slot where ShowObjects' credits
        /// call passed 5.618f, sets exiting so that Release leaves root alone, and hands
        /// DestroyObjects to NJ.AB(0.5f), 0.1 above the 0.4f given to ZJ.JB.
        /// </summary>
        private void HideObjects()
        {
            ES.MB.KC().WB(0f);
            creditsObject.ML.HB(0f);
            this.music.XB();
            ZJ.JB(
                ZJ.XB(
                    this.objects,
                    true),
                null,
                iTween.EaseType.easeInCirc,
                null,
                null,
                null,
                new float?(0.4f),
                null,
                new float?(8f),
                null,
                null,
                iTween.LoopType.none,
                null,
                null);
            this.exiting = true;
            NJ.AB(0.5f).BB(DestroyObjects);
        }

        /// <summary>
        /// Registered with menuBar.NB in ME. Unlike the Open* methods it has no busy check. onExit
        /// receives 0.6f only after HideObjects has scheduled DestroyObjects.
        /// </summary>
        private void OnBack()
        {
            BD.YC.HB();
            this.sceneUi.GB();
            menuBar.JB();
            SLD.GB();
            this.HideObjects();
            onExit(0.6f);
            // Same ZJ.EB shape as the call in OpenSubmenu, but with 0.3f and no completion
            // callback.
            ZJ.EB(
                this.restoreButton,
                new float?(0f),
                new float?(0f),
                iTween.EaseType.linear,
                null,
                true,
                iTween.LoopType.none,
                null,
                new float?(.3f),
                null,
                null);
        }

        /// <summary>
        /// Creates the audio prefab under objects and assigns materials by child path. The cabinet
        /// and label materials use XQ.BP.LB, while backing and shadow use XQ.BP.AB. The backing,
        /// shadow and label textures are the same ones CreateControls uses.
        /// </summary>
        private void CreateAudio()
        {
            this.audioObject =
                XQ.
                YO.
                WO.
                VO.
                AB.
                BB(
                    null,
                    null,
                    null,
                    null,
                    "Audio",
                    this.objects,
                    null,
                    false);
            // Stored in the speakerMaterial field; its GC becomes the cabinet material's texture.
            speakerMaterial =
                XQ.
                WQ.
                FQ.
                EQ.
                KB.
                RB();
            Material cabinetMaterial = new Material(XQ.BP.LB) {mainTexture = speakerMaterial.GC};
            Material backingMaterial = new Material(XQ.BP.AB) {mainTexture =
                XQ.
                WQ.
                FQ.
                EQ.
                OB};
            Material shadowMaterial = new Material(XQ.BP.AB) {mainTexture =
                XQ.
                WQ.
                FQ.
                EQ.
                LB};
            Material labelMaterial = new Material(XQ.BP.LB) {mainTexture =
                XQ.
                WQ.
                FQ.
                EQ.
                NB};
            RK.DB(
                this.audioObject,
                cabinetMaterial,
                "Audio/SPKR_ROT_RIGHT/CAB_LOWER");
            RK.DB(
                this.audioObject,
                cabinetMaterial,
                "Audio/SPKR_ROT_RIGHT/CAB_UPPER");
            RK.DB(
                this.audioObject,
                cabinetMaterial,
                "Audio/SPKR_ROT_RIGHT/SPEAKER");
            RK.DB(
                this.audioObject,
                labelMaterial,
                "Audio/SPKR_ROT_RIGHT/SPEAKER/TXT_audio");
            RK.DB(
                this.audioObject,
                backingMaterial,
                "AudioBackingAndShadow/AUDIO_backing");
            RK.DB(
                this.audioObject,
                shadowMaterial,
                "AudioBackingAndShadow/SPEAKER_SHADOW");
            // RK.HB finds HitCube under the speaker, and RK.EB receives it with LLD.HLD.EB and
            // OnAudioHit, which leads to OpenAudio.
            RK.EB(
                RK.HB(
                    this.audioObject,
                    "Audio/SPKR_ROT_RIGHT/HitCube"),
                LLD.
                HLD.
                EB,
                null,
                null,
                null,
                null,
                OnAudioHit);
        }

        /// <summary>
        /// Follows the same pattern as CreateAudio for the joystick prefab. One joystick material
        /// covers its six joystick parts, the label, backing and shadow textures are shared with
        /// audio, and OnControlsHit is attached to its HitCube.
        /// </summary>
        private void CreateControls()
        {
            this.controlsObject =
                XQ.
                YO.
                WO.
                VO.
                BB.
                BB(
                    null,
                    null,
                    null,
                    null,
                    "Controls",
                    this.objects,
                    null,
                    false);
            Material joystickMaterial = new Material(XQ.BP.LB) {mainTexture = XQ.
                WQ.
                FQ.
                EQ.
                MB};
            Material backingMaterial = new Material(XQ.BP.AB) {mainTexture =
                XQ.
                WQ.
                FQ.
                EQ.
                OB};
            Material shadowMaterial = new Material(XQ.BP.AB) {mainTexture =
                XQ.
                WQ.
                FQ.
                EQ.
                LB};
            Material labelMaterial = new Material(XQ.BP.LB) {mainTexture =
                XQ.
                WQ.
                FQ.
                EQ.
                NB};
            RK.DB(
                this.controlsObject,
                joystickMaterial,
                "Joystick(Clone)/JOYSTICK_JUMP/joystick_anim/joystickHead");
            RK.DB(
                this.controlsObject,
                joystickMaterial,
                "Joystick(Clone)/JOYSTICK_JUMP/joystick_anim/joystickSoft");
            RK.DB(
                this.controlsObject,
                joystickMaterial,
                "Joystick(Clone)/JOYSTICK_JUMP/joystick_anim/joystickStalk");
            RK.DB(
                this.controlsObject,
                joystickMaterial,
                "Joystick(Clone)/JOYSTICK_JUMP/joystickBase");
            RK.DB(
                this.controlsObject,
                labelMaterial,
                "Joystick(Clone)/JOYSTICK_JUMP/joystickBase/TXT_controls");
            RK.DB(
                this.controlsObject,
                joystickMaterial,
                "Joystick(Clone)/JOYSTICK_JUMP/joystickButton");
            RK.DB(
                this.controlsObject,
                joystickMaterial,
                "Joystick(Clone)/JOYSTICK_JUMP/joystickCircle");
            RK.DB(
                this.controlsObject,
                backingMaterial,
                "JoystickBackingAndShadow(Clone)/CONTROLS_backing");
            RK.DB(
                this.controlsObject,
                shadowMaterial,
                "JoystickBackingAndShadow(Clone)/JOYSTICK_SHADOW");
            RK.EB(
                RK.HB(
                    this.controlsObject,
                    "Joystick(Clone)/JOYSTICK_JUMP/HitCube"),
                LLD.HLD.EB,
                null,
                null,
                null,
                null,
                OnControlsHit);
        }

        /// <summary>
        /// Places credits at (1.35, 5.618, -4.334), with 157 on y passed through LK.KB, and lets
        /// all ten letter, scorer and wire parts share creditsMaterial. Its hit target is built
        /// here as a separate child rather than found in the prefab.
        /// </summary>
        private void CreateCredits()
        {
            creditsObject = XQ.YO.WO.VO.CB.BB(
                new Vector3(
                    1.35f,
                    5.618f,
                    -4.334f),
                LK.KB(
                    new Vector3(
                        0f,
                        157f,
                        0f)),
                null,
                null,
                "Credits",
                this.objects,
                null,
                false);
            creditsObject.IM<CreditsAnimationEvents>();
            creditsObject.ML.GB(XQ.TN.SN.RN.AB);
            this.creditsMaterial = new TM(
                XQ.
                BP.
                LB,
                XQ.
                WQ.
                FQ.
                EQ.
                PB,
                null).
            RB();
            RK.DB(
                creditsObject,
                this.creditsMaterial,
                "SOFT_BOUNCE/letter_001");
            RK.DB(
                creditsObject,
                this.creditsMaterial,
                "SOFT_BOUNCE/letter_002");
            RK.DB(
                creditsObject,
                this.creditsMaterial,
                "SOFT_BOUNCE/letter_003");
            RK.DB(
                creditsObject,
                this.creditsMaterial,
                "SOFT_BOUNCE/letter_004");
            RK.DB(
                creditsObject,
                this.creditsMaterial,
                "SOFT_BOUNCE/letter_005");
            RK.DB(
                creditsObject,
                this.creditsMaterial,
                "SOFT_BOUNCE/letter_006");
            RK.DB(
                creditsObject,
                this.creditsMaterial,
                "SOFT_BOUNCE/letter_007");
            RK.DB(
                creditsObject,
                this.creditsMaterial,
                "SOFT_BOUNCE/SCORER");
            RK.DB(
                creditsObject,
                this.creditsMaterial,
                "SOFT_BOUNCE/WIRES/STRING_CREDITS_LEFT");
            RK.DB(
                creditsObject,
                this.creditsMaterial,
                "SOFT_BOUNCE/WIRES/STRING_CREDITS_RIGHT");
            // Same ML.HB(0f) call that HideObjects makes; ShowObjects later calls ML.DB.JB(0f,
            // null).
            creditsObject.ML.HB(0f);
            // Child of creditsObject given explicit QL, YL and RL values and a BoxCollider, then
            // passed to RK.EB with OnCreditsHit.
            WM hitCube = new WM(
                "Hit Cube",
                creditsObject,
                null)
            {
                QL = new Vector3(
                    -0.34f,
                    -0.45f,
                    0f),
                YL = new Vector3(
                    1.79f,
                    0.98f,
                    0.26f),
                RL = LK.KB(
                    new Vector3(
                        0f,
                        90f,
                        0f))
            };
            hitCube.IM<BoxCollider>();
            RK.EB(
                hitCube,
                LLD.HLD.EB,
                null,
                null,
                null,
                null,
                OnCreditsHit);
        }

        /// <summary>
        /// Places the profile card at z -9.65, with 190 on y and a scale argument of (0.9, 0.9, 1).
        /// Its three materials are kept in fields so that Release can pass each to PM.AB.
        /// </summary>
        private void CreateProfile()
        {
            profileObject =
                XQ.
                YO.
                WO.
                VO.
                DB.
                BB(
                    new Vector3(
                        0f,
                        0f,
                        -9.65f),
                    LK.KB(
                        new Vector3(
                            0f,
                            190f,
                            0f)),
                    null,
                    null,
                    "Profile",
                    this.objects,
                    new Vector3(
                        0.9f,
                        0.9f,
                        1f),
                    false);
            // cardMaterial uses XQ.BP.LB and covers both card faces; the shadow and members
            // materials below use XQ.BP.AB.
            this.cardMaterial =
                new TM(
                    XQ.
                    BP.
                    LB,
                    XQ.
                    WQ.
                    FQ.
                    EQ.
                    QB,
                    null)
                .RB();
            this.cardShadowMaterial =
                new TM(
                    XQ.
                    BP.
                    AB,
                    XQ.
                    WQ.
                    FQ.
                    EQ.
                    RB,
                    null)
                .RB();
            this.membersCardMaterial =
                new TM(
                    XQ.
                    BP.
                    AB,
                    XQ.
                    WQ.
                    FQ.
                    EQ.
                    SB,
                    null)
                .RB();
            RK.DB(
                this.profileObject,
                this.cardMaterial,
                "cardBaseBack");
            RK.DB(
                this.profileObject,
                this.cardMaterial,
                "cardBaseFront");
            RK.DB(
                this.profileObject,
                this.cardShadowMaterial,
                "cardBaseShadow");
            RK.DB(
                this.profileObject,
                this.cardShadowMaterial,
                "cardUpperShadow");
            RK.DB(
                this.profileObject,
                this.membersCardMaterial,
                "membersCard");
            // Same construction as the credits hit cube but with its own QL and YL values, wired
            // to OnProfileHit.
            WM hitCube = new WM(
                "Hit Cube",
                this.profileObject,
                null)
            {
                QL = new Vector3(
                    -0.13f,
                    3.05f,
                    -0.69f),
                YL = new Vector3(
                    3.3f,
                    6.12f,
                    0.46f),
                RL = new Quaternion()
            };
            hitCube.IM<BoxCollider>();
            RK.EB(
                hitCube,
                LLD.HLD.EB,
                null,
                null,
                null,
                null,
                this.OnProfileHit);
        }

        /// <summary>
        /// Builds the button only when OD.DB&lt;OV&gt;().get_FB() is true, and otherwise leaves an
        /// OH in restoreButton.
        /// </summary>
        private void CreateRestoreButton()
        {
            if (OD.DB<OV>().get_FB() == false)
            {
                this.restoreButton = new OH();
                return;
            }
            this.restoreButtonMaterial =
                new TM(
                    XQ.
                    BP.
                    BB,
                    XQ.
                    WQ.
                    FQ.
                    EQ.
                    TB,
                    null)
                .RB();
            // The only created object whose parent argument is root rather than objects.
            // DestroyObjects therefore leaves it out, and Release passes it to UJ.AB separately.
            this.restoreButton = YL.LR(
                this.restoreButtonMaterial.VB,
                NR.AB,
                null,
                "RestorePurchases",
                new QG(
                    (float) WNF.OB,
                    WNF.NB - (float) WG.BB(
                        WG.BB(170f))),
                null,
                12f,
                this.root,
                1f,
                YM.None,
                1f);
            JI.OB(
                this.restoreButton,
                null,
                iTween.EaseType.linear,
                null,
                null,
                iTween.LoopType.none,
                null);
            // Binds RestorePurchases to the button.
            JI.JB(
                this.restoreButton,
                RestorePurchases);
        }

        /// <summary>
        /// Runs after camera arrival through NJ.AB(1.6f) and again on every submenu close in
        /// OnSubmenuClosing; ClearHint, LE, OnBack and OpenCredits call SLD.GB.
        /// </summary>
        private void ShowProfileHint()
        {
            SLD.EB(
                "Hey Nameless Player! Add your name to your profile.",
                "Tailor the game to suit you, or find out who made it!");
        }

        /// <summary>
        /// Shared by OpenControls and OpenCredits: reject while busy, set busy, call
        /// menuBar.MB(null), build the dialog with OnSubmenuClosing and OnSubmenuClosed, and let
        /// OpenSubmenu record it before the chain passes dialog.ME and then dialog.LE. busy is
        /// cleared only in OnMenuRestored, so the dialog has to reach OnSubmenuClosed.
        /// </summary>
        private void OpenAudio()
        {
            if (this.busy) return;
            this.busy = true;
            menuBar.MB(
                null);
            XNC dialog = new XNC(
                this.OnSubmenuClosing,
                this.OnSubmenuClosed);
            this.OpenSubmenu(
                dialog,
                delegate ()
                    {
                        MC.EB(dialog.ME).GB(dialog.LE).FB(null);
                    });
        }

        /// <summary>
        /// Same steps as OpenAudio with the YNC dialog.
        /// </summary>
        private void OpenControls()
        {
            if (this.busy) return;
            this.busy = true;
            menuBar.MB(
                null);
            YNC dialog = new YNC(
                this.OnSubmenuClosing,
                this.OnSubmenuClosed);
            this.OpenSubmenu(
                dialog,
                delegate ()
                    {
                        MC.EB(dialog.ME).GB(dialog.LE).FB(null);
                    });
        }

        /// <summary>
        /// Same steps as OpenAudio with the QSC dialog, plus an SLD.GB call before it is built.
        /// </summary>
        private void OpenCredits()
        {
            if (this.busy) return;
            this.busy = true;
            menuBar.MB(
                null);
            SLD.GB();
            QSC dialog = new QSC(
                this.OnSubmenuClosing,
                this.OnSubmenuClosed);
            this.OpenSubmenu(
                dialog,
                delegate ()
                    {
                        MC.EB(dialog.ME).GB(dialog.LE).FB(null);
                    });
        }

        /// <summary>
        /// Passes OnBack to menuBar.KB, pairing with NB in ME, drops cameraRig, and hands music,
        /// sceneUi, restoreButton and all six stored materials to UJ.AB or PM.AB. root is skipped
        /// once exiting is set, because DestroyObjects handles it.
        /// </summary>
        private void Release()
        {
            if (menuBar != null)
                menuBar.KB(
                    OnBack);
            cameraRig = null;
            UJ.AB(this.music);
            if (!this.exiting)
                UJ.AB(this.root);
            UJ.AB(this.sceneUi);
            PM.AB(
                this.cardMaterial);
            PM.AB(
                this.cardShadowMaterial);
            PM.AB(
                this.membersCardMaterial);
            PM.AB(
                this.creditsMaterial);
            UJ.AB(this.restoreButton);
            PM.AB(
                this.restoreButtonMaterial);
            PM.AB(
                this.speakerMaterial);
        }

        /// <summary>
        /// Differs from the other Open* methods in three ways: it stores the screen in
        /// profileScreen, passes CloseProfile as the close callback, and its chain passes ClearHint
        /// along with screen.LE. BD.YC.HB is called here and again inside OpenSubmenu.
        /// </summary>
        private void OpenProfile()
        {
            if (this.busy) return;
            this.busy = true;
            menuBar.MB(
                null);
            BD.YC.HB();
            SSC screen = new SSC(
                new VW(),
                this.CloseProfile);
            this.profileScreen = screen;
            this.OpenSubmenu(
                screen,
                delegate ()
                    {
                        MC.EB(screen.ME).EB(screen.LE, this.ClearHint).FB(null);
                    });
        }

        /// <summary>
        /// Bound in CreateRestoreButton. The spinner from EMD.BB is created first, and its CB(0f,
        /// 0.4f) runs only after OnSubmenuClosed in the close chain. The BW from
        /// OD.DB&lt;OV&gt;().HB() acts as the submenu, and the callback given to its FB builds the
        /// same close chain as CloseProfile.
        /// </summary>
        private void RestorePurchases()
        {
            if (this.busy) return;
            this.busy = true;
            menuBar.MB(
                null);
            EMD.DMD spinner = EMD.BB(0f, 0.4f, 0.8f, 14f, null, null);
            BW restore = OD.DB<OV>().HB();
            this.OpenSubmenu(
                restore,
                delegate ()
                    {
                        restore.FB(
                            delegate ()
                                {
                                    MC.EB(this.OnSubmenuClosing).HB(0.3f).GB(
                                        delegate ()
                                            {
                                                this.OnSubmenuClosed();
                                                spinner.CB(0f, 0.4f);
                                            }).FB(null);
                                });
                    });
        }

        /// <summary>
        /// Passed into the profile chain; makes the same SLD.GB call as LE, OnBack and OpenCredits.
        /// </summary>
        private void ClearHint()
        {
            SLD.GB();
        }

        /// <summary>
        /// Common open step for every submenu. It calls ZJ.MB on the four objects, and ShowMenu
        /// mirrors this with ZJ.OB and music.WB(0f). It passes the restore button to ZJ.EB with a
        /// completion that repeats CreateRestoreButton's JI.OB call, calls music.XB, and only then
        /// records submenu and invokes open.
        /// </summary>
        private void OpenSubmenu(
            IDisposable submenu,
            Action open)
        {
            BD.YC.HB();
            LLD.HLD.FB.OW();
            ZJ.MB(
                this.audioObject,
                true);
            ZJ.MB(
                this.controlsObject,
                true);
            ZJ.MB(
                creditsObject,
                true);
            ZJ.MB(
                this.profileObject,
                true);
            ZJ.EB(
                this.restoreButton,
                new float?(0f),
                new float?(0.15f),
                iTween.EaseType.linear,
                null,
                true,
                iTween.LoopType.none,
                null,
                new float?(0.4f),
                null,
                delegate ()
                    {
                        ZJ.VB(
                            this.restoreButton,
                            1f,
                            false);
                        JI.OB(
                            this.restoreButton,
                            null,
                            iTween.EaseType.linear,
                            null,
                            null,
                            iTween.LoopType.none,
                            null);
                    });
            this.music.XB();
            // Recorded before open runs, so that OnSubmenuClosed later passes this same object to
            // UJ.AB.
            this.activeSubmenu = submenu;
            open.Invoke();
        }

        /// <summary>
        /// First half of closing, reached from each dialog, from CloseProfile and from the restore
        /// chain. BD.YC.IB pairs with the HB in OpenSubmenu, and ShowMenu and the hint run here,
        /// while busy stays true until OnMenuRestored.
        /// </summary>
        private void OnSubmenuClosing()
        {
            UJ.AB(this.profileScreen);
            menuBar.OB();
            BD.YC.IB();
            this.ShowMenu();
            ShowProfileHint();
        }

        /// <summary>
        /// Reverses OpenSubmenu for the four objects and music; it leaves the restore button to
        /// OnMenuRestored.
        /// </summary>
        private void ShowMenu()
        {
            LLD.HLD.FB.MW(null, new float?(0.13f));
            ZJ.OB(
                this.audioObject,
                true);
            ZJ.OB(
                this.controlsObject,
                true);
            ZJ.OB(
                creditsObject,
                true);
            ZJ.OB(
                this.profileObject,
                true);
            this.music.WB(0f);
        }

        /// <summary>
        /// Second half of closing: it repeats LE's LHB.EB(this), passes activeSubmenu to UJ.AB and
        /// hands OnMenuRestored to NJ.AB(0.2f), where busy is cleared.
        /// </summary>
        private void OnSubmenuClosed()
        {
            LHB.EB(this);
            UJ.AB(
                this.activeSubmenu);
            NJ.AB(0.2f).BB(
                this.OnMenuRestored);
        }

        /// <summary>
        /// Reached from LE through NJ.AB(0.3f). ShowProfileHint and StartShowObjects go to NJ.AB
        /// with 1.6f and 1.8f, 0.2 apart.
        /// </summary>
        private void OnCameraArrived()
        {
            LLD.HLD.FB.LW(null, new float?(0.13f), 1f);
            this.AnimateCameraIn();
            NJ.AB(1.6f).BB(
                this.ShowProfileHint);
            NJ.AB(1.8f).BB(this.StartShowObjects);
        }

        /// <summary>
        /// The done callback, reached through the credits ZJ.JB at the end of ShowObjects, calls
        /// sceneUi.EB(1f, 5f) and BD.YC.IB.
        /// </summary>
        private void StartShowObjects()
        {
            AK.AB(
                this.ShowObjects(
                    delegate ()
                        {
                            this.sceneUi.EB(
                                1f,
                                5f);
                            BD.YC.IB();
                        }));
        }

        /// <summary>
        /// Reached from HideObjects through NJ.AB(0.5f). The order runs from the four objects to
        /// objects and then root: the four were created with objects as their parent argument, and
        /// objects with root.
        /// </summary>
        private void DestroyObjects()
        {
            UJ.AB(this.audioObject);
            UJ.AB(this.controlsObject);
            UJ.AB(creditsObject);
            UJ.AB(this.profileObject);
            UJ.AB(this.objects);
            UJ.AB(root);
        }

        /// <summary>
        /// Each of the four hit handlers ignores hit and point and forwards to its Open* method,
        /// whose busy check filters repeated hits.
        /// </summary>
        private void OnAudioHit(QD hit, Vector3 point)
        {
            this.OpenAudio();
        }

        private void OnControlsHit(QD hit, Vector3 point)
        {
            OpenControls();
        }

        private void OnCreditsHit(QD hit, Vector3 point)
        {
            OpenCredits();
        }

        private void OnProfileHit(QD hit, Vector3 point)
        {
            OpenProfile();
        }

        /// <summary>
        /// Close callback given to SSC; it chains OnSubmenuClosing, HB(0.3f) and then
        /// OnSubmenuClosed, the same chain RestorePurchases builds.
        /// </summary>
        private void CloseProfile()
        {
            MC.EB(this.OnSubmenuClosing).HB(0.3f).GB(this.OnSubmenuClosed).FB(null);
        }

        /// <summary>
        /// Last step of closing: menuBar.OB receives BD.YC.IB as a callback, and the restore button
        /// gets the same JI.RB call that ShowObjects ends with.
        /// </summary>
        private void OnMenuRestored()
        {
            menuBar.OB(
                0f,
                BD.YC.IB);
            JI.RB(
                this.restoreButton,
                null,
                iTween.EaseType.linear,
                null,
                0.4f,
                20f,
                null,
                iTween.LoopType.none,
                null);
            // The only place busy goes false, so the Open* methods and RestorePurchases accept
            // input again.
            this.busy = false;
        }
    }
}
