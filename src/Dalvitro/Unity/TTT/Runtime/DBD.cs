/*
 * Builds a modal dialog from an overlay, a full-screen opacity layer, a panel, background and text
 * sprites, a dome whose inner circle shows the given amount, and two text labels, then animates it
 * on and off screen. The constructor creates every part at once. VB fades the layer to 0.6, moves
 * the dialog in, and finishes the overlay after half a second. UB marks the dialog as closing,
 * waits, fades the parts out, and disposes them only when the dialog tween completes. Dispose
 * frees the same parts unless UB has already started, which leaves release to that tween callback.
 */
using System;
using System.Collections;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class DBD: IDisposable {
        private readonly KI dialog;
        private readonly QD background;
        private readonly QD text;
        private readonly QD circle;
        private readonly QD dome;
        private readonly SM levelMaterial;
        private readonly SM atlasMaterial;
        private readonly YL opacityLayer;
        private readonly EZB panel;
        private readonly PCD overlay;
        /// <summary>
        /// Set by UB before its first wait; from then on Dispose does nothing and the completion
        /// callback in UB owns the release of the parts.
        /// </summary>
        private bool closing;

        /// <summary>
        /// done goes to PCD.HU for the overlay and is not stored here. The two materials are
        /// created before the sprites and dome because those builders take them, and the dialog
        /// size is copied from the panel only after the panel exists.
        /// </summary>
        public DBD(float amount, string result, Action done) {
            overlay = PCD.HU(done);
            overlay.GM = 10;
            dialog = new KI(
                "BoostRefillDialog",
                new YK(0, 0),
                QG.HB
            );
            // Two material instances: the atlas one textures background, text and the dome's base
            // and outline, while the level one goes only to the circle, so setting its offset and
            // colour leaves the atlas-textured parts unchanged.
            atlasMaterial = new TM(XQ.BP.BB, XQ.WQ.FP.YC, null).RB();
            levelMaterial = new TM(XQ.BP.HB, XQ.WQ.FP.YC, null).RB();
            opacityLayer = CreateOpacityLayer();
            panel = CreatePanel(dialog);
            background = CreateBackground(dialog, atlasMaterial);
            text = CreateText(dialog, atlasMaterial);
            // circle comes back through out so DisposeParts can release it alongside the dome.
            dome = CreateDome(dialog, amount, atlasMaterial, levelMaterial, out circle);
            CreateLabels(dialog, result);
            dialog.EM = WNF.OB;
            dialog.FM = OG.BB(OG.BB(90));
            dialog.UM = new YK(panel.UM.DB, panel.UM.CB);
        }

        private static QD CreateBackground(QD parent, SM material) {
            const string name = "Background";
            return YL.LR(
                material.VB,
                new EI(512, 362),
                depth: 12.1f,
                name: name,
                position: UG.CB(new UG(6, 11)),
                offset: UG.CB(new UG(0, 149)),
                parent: parent
            );
        }

        private static QD CreateText(QD parent, SM material) {
            const string name = "Text";
            return YL.LR(
                material.VB,
                new EI(176, 66),
                depth: 13,
                name: name,
                position: UG.CB(new UG(300, 68)),
                offset: UG.CB(new UG(0, 0)),
                parent: parent
            );
        }

        /// <summary>
        /// Creates one dome object with three named children: BASE and OUTLINE get the atlas
        /// material and CIRCLE gets the level material, whose texture offset and colour are then
        /// set from amount before the dome is scaled, placed at depth 13 and given its rotation.
        /// </summary>
        private static QD CreateDome(QD parent, float amount, SM percentage, SM level,
            out QD circle) {
            const string name = "Dome";
            var dome = XQ.SO.PO.BB.BB(null, null, null, BM.FB, name, parent, null, false);
            circle = RK.HB(dome, "CIRCLE");
            var shape = RK.HB(dome, "BASE");
            var outline = RK.HB(dome, "OUTLINE");
            shape.PL = circle.PL = outline.PL = BM.FB;
            // Depths 13.1, 13.2 and 13.4 put the circle between base and outline; the amount label
            // below uses outline depth minus 0.1, which is 13.3, so it lands between circle and
            // outline.
            shape.GM = 13.1f;
            circle.GM = 13.2f;
            outline.GM = 13.4f;
            RK.DB(shape, percentage);
            RK.DB(circle, level);
            RK.DB(outline, percentage);

            var circlePercent = GetCircleOffset(amount);
            // Offset and colour are both driven by the same amount, so the visible level and its
            // tint stay in step.
            level.VB.mainTextureOffset = new Vector2(0.0f, circlePercent);
            level.VB.SetColor("_Color", SAD.AB(amount));

            var scale = GN.JB(0.5f, 0.5f, 1);
            dome.YL = new Vector3(scale, scale, scale);
            dome.QL = new Vector3(VG.BB(VG.BB(460)),
                VG.BB(VG.BB(162)), 13);
            dome.XL = LK.KB(new Vector3(0, 0, 180));

            // The label text is the literal "0", not amount.
            VD.LR("AmountLabel", "0",
                XQ.AO.QB(0.4f, Color.black),
                null,
                parent,
                UG.CB(new UG(522, 93)),
                outline.GM - 0.1f,
                null,
                TextAnchor.MiddleCenter,
                TextAlignment.Center,
                10,
                0.9f,
                null,
                default(CCText.BoundingMode)
            );
            return dome;
        }

        /// <summary>
        /// Starts fully transparent at depth 10 and is sized from WNF.OB by WNF.NB; VB tweens its
        /// opacity to 0.6 and UB back to 0.
        /// </summary>
        private static YL CreateOpacityLayer() {
            return YL.LR(
                YL.GS(SG.BB, XQ.BP.BB),
                new YK(WNF.OB, WNF.NB),
                position: new QG(0, 0),
                name: "OpacityLayer",
                opacity: 0,
                depth: 10
            );
        }

        private static EZB CreatePanel(QD parent) {
            return EZB.ZS(
                UG.CB(new UG(0, 0)), 18, 12, parent,
                name: "Panel"
            );
        }

        /// <summary>
        /// The first label is fixed text and the second shows the caller's result string, both at
        /// depth 13, with sizes 11 and 11.3.
        /// </summary>
        private static void CreateLabels(QD parent, string result) {
            VD.LR(
                "TextLabel1",
                "It's all gone!",
                XQ.AO.NC,
                null,
                parent,
                UG.CB(new UG(242, 176)),
                13,
                null,
                TextAnchor.UpperLeft,
                TextAlignment.Center,
                11,
                0.8f,
                null,
                default(CCText.BoundingMode)
            );
            VD.LR(
                "TextLabel2",
                result,
                XQ.AO.NC,
                null,
                parent,
                UG.CB(new UG(230, 228)),
                13,
                null,
                TextAnchor.UpperLeft,
                TextAlignment.Center,
                11.3f,
                0.8f,
                null,
                default(CCText.BoundingMode)
            );
        }

        /// <summary>
        /// Both bounds are constants, so the offset depends only on amount through GK.WB with 0.998
        /// and 0.940; ZAD uses the same pair, so both dialogs draw the level alike.
        /// </summary>
        private static float GetCircleOffset(float amount) {
            return GK.WB(amount, 0.998f, 0.940f);
        }

        /// <summary>
        /// closing is set before the wait so a Dispose during the delay is ignored. After delay
        /// seconds the layer fades to 0 over 0.3 s, the overlay runs ZO over 0.4 s, and the 0.4 s
        /// dialog tween calls onLowered, which disposes all parts and only then calls done.
        /// </summary>
        public IEnumerator UB(float delay, Action done) {
            closing = true;
            yield return new WaitForSeconds(delay);
            var onLowered = new Action(() => {
                DisposeParts();
                done();
            });
            ZJ.EB(opacityLayer, 0, null, iTween.EaseType.linear, null, true,
                iTween.LoopType.none, null, 0.3f, null, null);
            AnimateOverlayOut();
            JI.MB(dialog, null, iTween.EaseType.linear, 0.4f, null,
                iTween.LoopType.none, onLowered);
            ES.MB.FD().WB(0);
        }

        /// <summary>
        /// The layer fades to 0.6 in 0.3 s and the dialog tweens in over 0.5 s. The coroutine waits
        /// those 0.5 s before starting overlay XO and calling done, or DoNothing when done is null,
        /// so the final call never receives null.
        /// </summary>
        public IEnumerator VB(Action done = null) {
            ZJ.EB(opacityLayer, 0.6f, null, iTween.EaseType.linear, null, true,
                iTween.LoopType.none, null, 0.3f, null, null);
            JI.DB(dialog, null, iTween.EaseType.easeInOutQuad, 0.5f, null);
            ES.MB.GD().WB(0);
            yield return new WaitForSeconds(0.5f);
            AnimateOverlayAndFinish(done ?? DoNothing);
        }

        /// <summary>
        /// Skipped once UB has begun, because its tween callback disposes the parts.
        /// </summary>
        public void Dispose() {
            if (closing) return;
            DisposeParts();
        }

        private void AnimateOverlayOut() {
            overlay.ZO(0, 0.4f);
        }

        /// <summary>
        /// done runs as soon as XO is started, not after its 0.4 s.
        /// </summary>
        private void AnimateOverlayAndFinish(Action done) {
            overlay.XO(0, 0.4f);
            done();
        }

        /// <summary>
        /// Releases the overlay, every sprite and layer, then the two materials created in the
        /// constructor.
        /// </summary>
        private void DisposeParts() {
            UJ.AB(overlay);
            UJ.AB(background);
            UJ.AB(text);
            UJ.AB(circle);
            UJ.AB(dome);
            UJ.AB(dialog);
            UJ.AB(opacityLayer);
            UJ.AB(panel);
            PM.AB<SM>(levelMaterial);
            PM.AB<SM>(atlasMaterial);
        }

        private static void DoNothing() {
        }
    }
}
