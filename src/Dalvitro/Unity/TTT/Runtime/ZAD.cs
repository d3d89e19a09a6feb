/*
 * Builds a dialog like DBD's, with an opacity layer, panel, background and text sprites and a
 * dome, but without an overlay. It passes the dialog and atlas material to a KEB delegate, then
 * animates the dome's level from the starting fill up to 1. Instances come only from NB because
 * the constructor is private. VB fades the layer in, moves the dialog in, waits 0.2 s and starts
 * the fill; at half the fill duration the delegate's DB is called, and when the fill ends the
 * sound object is stopped and disposed and done is handed to HG.BB. UB and Dispose follow the same
 * closing rule as DBD.
 */
using System;
using System.Collections;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class ZAD: IDisposable {
        private readonly KEB dialogDelegate;
        private readonly QD background;
        private readonly QD text;
        private readonly QD circle;
        private readonly QD dome;
        private readonly SM levelMaterial;
        private readonly KI dialog;
        /// <summary>
        /// Starting level, kept after construction because AnimateFill tweens from it to 1 and
        /// derives its duration from it.
        /// </summary>
        private readonly float fillPercent;
        private readonly SM atlasMaterial;
        private readonly YL opacityLayer;
        private readonly EZB panel;
        /// <summary>
        /// Set by UB first; afterwards Dispose does nothing and the dialog tween callback releases
        /// the parts.
        /// </summary>
        private bool closing;

        /// <summary>
        /// The optional parent goes to the KI dialog. The delegate receives the dialog and atlas
        /// material only after all built-in parts exist.
        /// </summary>
        private ZAD(KEB dialogDelegate, float fillPercent, QD parent = null) {
            this.dialogDelegate = dialogDelegate;
            this.fillPercent = fillPercent;
            dialog = new KI(
                "BoostRefillDialog",
                new YK(0, 0),
                QG.HB,
                parent
            );
            atlasMaterial = new TM(XQ.BP.BB, XQ.WQ.FP.YC, null).RB();
            levelMaterial = new TM(XQ.BP.HB, XQ.WQ.FP.YC, null).RB();
            opacityLayer = CreateOpacityLayer();
            panel = CreatePanel(dialog);
            background = CreateBackground(dialog, atlasMaterial);
            text = CreateText(dialog, atlasMaterial);
            dome = CreateDome(dialog, fillPercent, atlasMaterial, levelMaterial, out circle);
            dialogDelegate.CB(dialog, atlasMaterial);
            dialog.EM = WNF.OB;
            dialog.FM = OG.BB(OG.BB(90));
            dialog.UM = new YK(panel.UM.DB, panel.UM.CB);
        }

        public static ZAD NB(KEB dialogDelegate, float fillPercent, QD parent = null) {
            return new ZAD(dialogDelegate, fillPercent, parent: parent);
        }

        private static QD CreateBackground(QD parent, SM material) {
            const string name = "Background";
            return YL.LR(
                material.VB,
                new EI(509, 226),
                depth: 12.1f,
                name: name,
                position: UG.CB(new UG(11, 15)),
                offset: UG.CB(new UG(3, 240)),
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
                position: UG.CB(new UG(310, 91)),
                offset: UG.CB(new UG(0, 0)),
                parent: parent
            );
        }

        /// <summary>
        /// Same three-child build and depths as DBD's dome, set from fillPercent and placed at 474
        /// through VG and 185 through WG, with no amount label.
        /// </summary>
        private static QD CreateDome(QD parent, float fillPercent, SM percentage, SM level,
            out QD circle) {
            const string name = "Dome";
            var dome = XQ.SO.PO.BB.BB(null, null, null, BM.FB, name, parent, null, false);
            circle = RK.HB(dome, "CIRCLE");
            var shape = RK.HB(dome, "BASE");
            var outline = RK.HB(dome, "OUTLINE");
            shape.PL = circle.PL = outline.PL = BM.FB;
            shape.GM = 13.1f;
            circle.GM = 13.2f;
            outline.GM = 13.4f;
            RK.DB(shape, percentage);
            RK.DB(circle, level);
            RK.DB(outline, percentage);

            var circlePercent = GetCircleOffset(fillPercent);
            level.VB.mainTextureOffset = new Vector2(0.0f, circlePercent);
            level.VB.SetColor("_Color", SAD.AB(fillPercent));

            var scale = GN.JB(0.5f, 0.5f, 1);
            dome.YL = new Vector3(scale, scale, scale);
            dome.QL = new Vector3(VG.BB(VG.BB(474)),
                WG.BB(WG.BB(185)), 13);
            dome.XL = LK.KB(new Vector3(0, 0, 180));
            return dome;
        }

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

        /// <summary>
        /// Takes 18 and 8 where DBD passes 18 and 12; the dialog size is then copied from this
        /// panel.
        /// </summary>
        private static EZB CreatePanel(QD parent) {
            return EZB.ZS(
                UG.CB(new UG(0, 0)), 18, 8, parent,
                name: "Panel"
            );
        }

        private static float GetCircleOffset(float fillPercent) {
            return GK.WB(fillPercent, 0.998f, 0.940f);
        }

        /// <summary>
        /// Uses a fixed 0.2 s wait instead of a caller delay. The dialog tween's callback disposes
        /// the parts and then calls done.
        /// </summary>
        public IEnumerator UB(Action done) {
            closing = true;
            yield return new WaitForSeconds(0.2f);
            var on = new Action(() => {
                DisposeParts();
                done();
            });
            ZJ.EB(opacityLayer, 0, null, iTween.EaseType.linear, null, true,
                iTween.LoopType.none, null, 0.3f, null, null);
            JI.MB(dialog, null, iTween.EaseType.linear, 0.4f, null,
                iTween.LoopType.none, on);
            ES.MB.FD().WB(0);
        }

        /// <summary>
        /// Returns without calling done when circle is null. Duration is (1 - fillPercent) / 0.8: a
        /// start of 0.2 gives 0.8 / 0.8 = 1 s with OnHalfFilled at 0.5 s, and a start of 1 gives 0
        /// s. The tween runs the circle from fillPercent to 1 with OnFillUpdate as its update
        /// callback.
        /// </summary>
        private void AnimateFill(Action done) {
            if (circle == null) return;
            var remaining = 1 - fillPercent;
            var duration = remaining / 0.8f;
            // A sound object is created for each fill and started at 0; only the completion
            // callback stops and releases it.
            var fillSound = ES.MB.HB(true);
            fillSound.WB(0);
            ZJ.ZB(circle, fillPercent, 1, OnFillUpdate, () => {
                    fillSound.XB();
                    UJ.AB(fillSound);
                    HG.BB(done);
                },
                null, duration, null, iTween.EaseType.easeInCubic, null
            );
            // Scheduled separately from the tween, at half its duration, not at half of the level
            // change.
            NJ.AB(duration / 2).BB(OnHalfFilled);
        }

        private void DisposeParts() {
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

        /// <summary>
        /// Fetches the material from the circle's renderer on each call and applies the same offset
        /// and colour mapping as CreateDome to the tweened value.
        /// </summary>
        private void OnFillUpdate(QD _, float fillPercent) {
            var material = circle.LL.renderer.sharedMaterial;
            var circlePercent = GetCircleOffset(fillPercent);
            material.mainTextureOffset = new Vector2(0.0f, circlePercent);
            material.SetColor("_Color", SAD.AB(fillPercent));
        }

        /// <summary>
        /// Same fade and dialog tween as DBD.VB, but it waits only 0.2 s, before the 0.5 s move
        /// ends, and then starts the fill; done is passed on unchanged, including null.
        /// </summary>
        public IEnumerator VB(Action done = null) {
            ZJ.EB(opacityLayer, 0.6f, null, iTween.EaseType.linear, null, true,
                iTween.LoopType.none, null, 0.3f, null, null);
            JI.DB(dialog, null, iTween.EaseType.easeInOutQuad, 0.5f, null);
            ES.MB.GD().WB(0);
            yield return new WaitForSeconds(0.2f);
            AnimateFill(done);
        }

        /// <summary>
        /// Skipped once UB has begun, since its tween callback disposes the parts.
        /// </summary>
        public void Dispose() {
            if (closing) return;
            DisposeParts();
        }

        /// <summary>
        /// Runs once per fill, at half the fill duration.
        /// </summary>
        private void OnHalfFilled() {
            dialogDelegate.DB();
        }
    }
}
