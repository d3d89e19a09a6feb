/*
 * Shows a modal overlay for a newly unlocked weapon: a panel with title, description, attribute
 * stars and a continue button, plus a 3D bat model drawn off-screen into a texture that the panel
 * displays. The static QB builds a VVB and hands MC the instance's CC and then its QB. CC creates
 * every view object and GPU resource, and QB hooks RenderBat, back handling and the intro
 * coroutine. Close plays the exit tweens and ends in Finish, which disposes everything and then
 * invokes the caller's callback.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using System.Collections;
    using UnityEngine;

    public sealed class VVB : IDisposable {
        private static int counter;
        private readonly KV backHandler;
        private readonly WVB weapon;
        private readonly Action onClosed;
        private YL background;
        private QD batModel;
        private SM starSheet;
        private JM batCamera;
        /// <summary>
        /// Transparent texture that RenderBat blits over renderTexture before each render, because
        /// the camera clears depth only.
        /// </summary>
        private Texture2D clearTexture;
        private Material renderMaterial;
        private QD root;
        private RenderTexture renderTexture;
        private QD lockModel;
        private EZB mainPanel;
        private SM newWeaponSheet;
        private static Action ignoreTap;

        public VVB(WVB weapon, Action onClosed) {
            this.weapon = weapon;
            this.onClosed = onClosed;
            this.backHandler = OD.DB<KV>();
        }

        /// <summary>
        /// The instance QB must not run before CC, because the handlers and coroutine it starts
        /// read the panel, background, lock model, camera and render texture that CC creates.
        /// </summary>
        public static void QB(int id, Action onClosed) {
            WVB weapon = new WVB(id);
            VVB overlay = new VVB(weapon, onClosed);
            MC.EB(new Action(overlay.CC)).HB(0.1f).GB(new Action(overlay.QB)).FB(null);
        }

        private static void AddAttributes(QD parent, SM stars, WVB weapon) {
            WM attributes = new WM("Attributes", parent, null);
            attributes.QL = UG.CB(new UG(258f, 168f));
            YL.LR(stars.VB, YQ.BB, null, "Attributes", new QG?(UG.CB(new UG(20f, 36f))), null, 3f, attributes, 1f, default(YM), 1f);
            YL.LR(stars.VB, YQ.GB, null, "StarBase", new QG?(UG.CB(new UG(146f, 32f))), null, 3f, attributes, 1f, default(YM), 1f);
            // X positions of the four star columns. Star i of each row goes at columns[i], and the
            // rows sit at y 102 (control), 38 (speed) and 70 (spin).
            int[] columns = new int[] { 0x9d, 0xc2, 230, 0x10a };
            YL[] controlStars = new YL[4];
            YL[] speedStars = new YL[4];
            YL[] spinStars = new YL[4];
            // weapon.HB, IB and JB must each hold at least four entries, one per column.
            for (int i = 0; i < 4; i++) {
                controlStars[i] = YL.LR(stars.VB, weapon.HB[i], null, "ControlStar" + i, new QG?(UG.CB(new UG((float) columns[i], 102f))), null, 4f, attributes, 1f, default(YM), 1f);
                speedStars[i] = YL.LR(stars.VB, weapon.IB[i], null, "SpeedStar" + i, new QG?(UG.CB(new UG((float) columns[i], 38f))), null, 4f, attributes, 1f, default(YM), 1f);
                spinStars[i] = YL.LR(stars.VB, weapon.JB[i], null, "SpinStar" + i, new QG?(UG.CB(new UG((float) columns[i], 70f))), null, 4f, attributes, 1f, default(YM), 1f);
            }
        }

        private static QD CreateLock(QD parent) {
            QD lockModel = XQ.YO.WO.AB.BB(null, null, null, null, null, parent, null, false);
            lockModel.QL = new Vector3(0.092f, -0.189f, -0.013f);
            lockModel.RL = LK.KB(new Vector3(359f, 270f, 180f));
            // Both lock parts, and the bat in CreateBat, get BNC.GB, the same value CreateCamera
            // builds its culling mask from, so they appear in the off-screen render.
            RK.HB(lockModel, "LOCK").PL = BNC.GB;
            RK.HB(lockModel, "SHADOW").PL = BNC.GB;
            return lockModel;
        }

        private static QD CreateBat(int id) {
            MFB bat = new MFB(id, 0, new Vector3(0f, 0f, 1.2f), "Bat", null, null);
            bat.PL = BNC.GB;
            bat.YL = new Vector3(0.85f, 0.85f, 0.85f);
            bat.XL = LK.KB(new Vector3(0f, 0f, 180f));
            return bat;
        }

        private static void AddTitle(QD parent, string text) {
            UYB style = XQ.AO.TB(0.5f, null);
            VD.LR("BatTitle", text, style, new Color?(XJ.FB(200f, 200f, 200f, 255f)), parent, new QG?(UG.CB(new UG(420f, 36f))), 3f, null, TextAnchor.UpperCenter, TextAlignment.Center, 10f, 1f, null, default(CCText.BoundingMode));
        }

        private static JM CreateCamera(RenderTexture target) {
            JM camera = new JM("BatCamera");
            camera.AN = 100f;
            camera.CN = 50f;
            camera.DN = 0.1f;
            camera.BN = 2f;
            // Perspective, clearing depth only, and disabled so it never draws on its own.
            // RenderBat calls Render explicitly.
            camera.LL.camera.isOrthoGraphic = false;
            camera.LL.camera.clearFlags = CameraClearFlags.Depth;
            camera.LL.camera.cullingMask = new VK(BNC.GB).FB;
            camera.LL.camera.targetTexture = target;
            camera.LL.camera.enabled = false;
            return camera;
        }

        private static void AddContinueButton(QD parent, Action onContinue) {
            TD button = RND.LR("ContinueButton", "continue", XQ.AO.WN.HD, new QG?(UG.CB(new UG(420f, 307f))), parent, 5f, 1f, YM.Center);
            JI.KB(button, onContinue);
        }

        private static void AddDescription(QD parent, string text) {
            VD.LR("Description", text, XQ.AO.MC, new Color?(Color.white), parent, new QG?(UG.CB(new UG(422f, 100f))), 5f, null, TextAnchor.UpperCenter, TextAlignment.Center, 10.5f, 0.87f, null, default(CCText.BoundingMode));
        }

        private static EZB CreatePanel(QD parent) {
            return EZB.ZS(MG.CB(new MG(178f, 112f)), 17, 13, parent, "MainPanel", 35f);
        }

        private static YL CreateBackground() {
            Material material = new Material(XQ.BP.BB);
            material.mainTexture = XQ.WQ.SB;
            YL background = YL.LR(material, new YK((float) WNF.OB, (float) WNF.NB), BM.FB, "_ModalBackground", new QG?(QG.LB(Vector3.zero)), new QG?(new QG(1f, 1f)), new YK?(new YK(1f, 1f)), false, 30f, null, 0f, default(YM), 1f);
            // The no-op handler is created once and reused by every later overlay's background.
            if (ignoreTap == null) {
                ignoreTap = () => { };
            }
            JI.JB(background, ignoreTap);
            return background;
        }

        private static void AddRenderPanel(QD parent, Material material, YK size) {
            YL.LR(material, size, null, "RenderPanel", new QG?(UG.CB(new UG(6f, 50f))), null, null, false, 3f, parent, 1f, default(YM), 1f);
        }

        private static void AddNewWeaponBadge(QD parent, Material material) {
            YL.LR(material, HR.PB, null, "NewWeapon", new QG?(UG.CB(new UG(-75f, -86f))), null, 30f, parent, 0f, default(YM), 1f);
        }

        /// <summary>
        /// Unsubscribing with a new Action(RenderBat) in Dispose still works, because delegates
        /// compare equal when they have the same target and method.
        /// </summary>
        public void QB() {
            BD.YC.HB();
            BD.AD.JC += new Action(RenderBat);
            this.backHandler.DB(new Action(Close));
            AK.AB(PlayIntro());
        }

        /// <summary>
        /// Unhooks RenderBat and Close first, so no later event touches the objects released below.
        /// RenderTexture.active is cleared before the texture is released.
        /// </summary>
        public void Dispose() {
            BD.AD.JC -= new Action(RenderBat);
            this.backHandler.BB(new Action(Close));
            PM.AB(this.newWeaponSheet);
            UJ.AB(this.starSheet);
            GD.BB(renderMaterial);
            GD.CB(this.clearTexture);
            UJ.AB(this.background);
            UJ.AB(this.batModel);
            UJ.AB(batCamera);
            UJ.AB(this.root);
            RenderTexture.active = null;
            this.renderTexture.DiscardContents();
            this.renderTexture.Release();
            GD.CB(this.renderTexture);
        }

        public void CC() {
            // The same size is used for the render texture (DB as width, CB as height, 24-bit
            // depth) and for the RenderPanel quad.
            YK size = EI.CB(new EI(280f, 320f));
            this.renderTexture = new RenderTexture((int) size.DB, (int) size.CB, 0x18, RenderTextureFormat.ARGB32);
            this.clearTexture = SG.DB(Color.clear);
            this.starSheet = new TM(XQ.BP.BB, XQ.WQ.FP.WC, null).RB();
            // renderMaterial shows renderTexture, so whatever the bat camera renders appears on
            // the RenderPanel added below.
            this.renderMaterial = new Material(XQ.BP.AB) { mainTexture = this.renderTexture };
            this.newWeaponSheet = new TM(XQ.BP.AB, XQ.WQ.FP.CD, null).RB();
            this.root = new WM("BatUnlockedView", null, null);
            this.mainPanel = CreatePanel(this.root);
            this.background = CreateBackground();
            AddNewWeaponBadge(this.mainPanel, this.newWeaponSheet.VB);
            AddTitle(this.mainPanel, weapon.KB);
            AddDescription(this.mainPanel, weapon.GB.get_QB());
            AddAttributes(this.mainPanel, this.starSheet, weapon);
            AddContinueButton(this.mainPanel, new Action(Close));
            AddRenderPanel(this.mainPanel, renderMaterial, size);
            batCamera = CreateCamera(this.renderTexture);
            this.batModel = CreateBat(weapon.GB.get_RB());
            this.lockModel = CreateLock(this.batModel);
            // The panel starts at a negated offset built from 700. PlayIntro and Close later move
            // it with JI.QB.
            this.mainPanel.EM = -((float) VG.BB(VG.BB(700f)));
        }

        /// <summary>
        /// From the waits alone, the panel tween starts 0.2 s after the intro begins and the lock
        /// tween starts at 0.2 + 0.3 + 0.7 = 1.2 s. The lock tween's completion callback is
        /// SpinBat.
        /// </summary>
        private IEnumerator PlayIntro() {
            ZJ.EB(this.background, 0.85f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.5f, null, null);
            ES.MB.WB().WB(0f);
            ES.MB.GD().WB(0f);
            yield return new WaitForSeconds(0.2f);
            JI.QB(this.mainPanel, null, iTween.EaseType.easeOutQuad, null, null, 0.5f, NG.BB(NG.BB(178f)), null, null, iTween.LoopType.none, new Action(BD.YC.IB), null);
            yield return new WaitForSeconds(0.3f);
            yield return new WaitForSeconds(0.7f);
            ES.MB.MB().WB(0f);
            ZJ.FB(this.lockModel, null, iTween.EaseType.linear, false, null, null, 0.3f, null, 1f, null, iTween.LoopType.none, new Action(SpinBat));
        }

        /// <summary>
        /// Wired to the continue button in CC and to the back handler in QB. The panel tween's
        /// completion calls Finish, so disposal waits for the exit animation.
        /// </summary>
        private void Close() {
            BD.YC.HB();
            this.backHandler.CB(new Action(Close));
            ES.MB.FD().WB(0.2f);
            ZJ.EB(this.background, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.45f, null, null);
            JI.QB(this.mainPanel, null, iTween.EaseType.easeInQuad, null, null, 0.5f, (float) WNF.OB, null, null, iTween.LoopType.none, new Action(Finish), null);
        }

        private void RenderBat() {
            // The discard and the clear blit leave a transparent color buffer. The depth-only
            // camera then draws just the BNC.GB objects over it.
            this.renderTexture.DiscardContents();
            Graphics.Blit(this.clearTexture, this.renderTexture);
            this.batCamera.LL.camera.Render();
        }

        private void SpinBat() {
            // The lock is destroyed at the end of its intro tween, so the bat spins without it.
            UJ.AB(this.lockModel);
            ZJ.PB(this.batModel, null, 200f, null, iTween.EaseType.linear, iTween.LoopType.pingPong, Space.Self, 0f, -28800f, 180f, null);
        }

        /// <summary>
        /// Disposes before invoking onClosed, so the callback runs after this overlay's resources
        /// are released.
        /// </summary>
        private void Finish() {
            this.Dispose();
            HG.BB(this.onClosed);
        }
    }
}
