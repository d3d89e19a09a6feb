/*
 * Builds and drives a meter made of a root node, a clickable inner panel, a text label and a dome
 * whose pointer material is tinted and offset to show an intensity between 0 and 1. The
 * constructor creates the pieces in a fixed order and registers the inner panel with the shared
 * state. The show, hide and move methods then animate root, inner and text with named tweens.
 * Several methods pass the names "Move", "Fade" and "Flash" to YB before starting replacements
 * with the same names, and Dispose releases the text material, the dome and the text.
 */
#region

using System;
using System.Linq;
using CatlikeCoding.TextBox;
using UnityEngine;

#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UAD : IDisposable
    {
        /// <summary>
        /// Computed once in the constructor; PB, QB and UB all pass this same value, so the shown
        /// position changes only here.
        /// </summary>
        private readonly float shownY;
        private readonly HEB sharedState;

        /// <summary>
        /// Filled through CreateDome's out parameter; MB and NB return without doing anything while
        /// it is null.
        /// </summary>
        private readonly QD pointer;
        private readonly QD dome;
        private readonly QD inner;
        private readonly QD root;
        private readonly YL text;

        /// <summary>
        /// Created per instance for the text and handed to GD.BB in Dispose.
        /// </summary>
        private readonly Material textMaterial;

        public UAD(QD parent, HEB sharedState, Action onDepleted)
        {
            this.sharedState = sharedState;

            shownY = WNF.OB - VG.BB(VG.BB(192f));

            UG buttonPosition = new UG(0f, 140f);
            this.root = new KI("BoostMeter", null, UG.CB(buttonPosition), parent, null, 0f);

            textMaterial = new Material(ANC.BB);
            textMaterial.shader = XQ.BP.BB;

            // Inner is built first because text and dome are parented to it, and CreateDome also
            // assigns pointer.
            this.inner = CreateInner(root, onDepleted);
            this.text = CreateText(inner, textMaterial);
            this.dome = CreateDome(inner, out pointer);

            // Registers the inner panel with the shared state; WB is the only other call into it.
            sharedState.BB(inner);

            this.root.EM = WNF.OB + VG.BB(VG.BB(213f));
            this.root.KM(0f);
        }

        /// <summary>
        /// Assign the intensity depicted by the Boost Meter as a float between 0 and 1.
        /// </summary>
        public float MB
        {
            set
            {
                if(pointer == null)
                    return;

                Vector2 offset = new Vector2(0f, ToTextureOffset(value));
                Color color = value.AB();

                // Writes through sharedMaterial, so every renderer using that material shows the
                // same offset and colour; NB repeats this update, so a change to the mapping
                // belongs in both places.
                Material material = pointer.LL.renderer.sharedMaterial;
                material.mainTextureOffset = offset;
                material.SetColor("_Color", color);
            }
        }

        private static QD CreateDome(QD parent, out QD pointer)
        {
            HN materials = XQ.SO.PO.AB;

            QD root = materials.BB(null, null, null, BM.FB, "Dome", parent, null, false);

            pointer = RK.HB(root, "CIRCLE");
            QD baseGraphics = RK.HB(root, "BASE");
            QD outlines = RK.HB(root, "OUTLINE");

            baseGraphics.PL = BM.FB;
            pointer.PL = BM.FB;
            outlines.PL = BM.FB;

            baseGraphics.GM = 0f;
            pointer.GM = 1f;
            outlines.GM = 2f;

            // The pointer gets its own new material with a different shader, separate from the
            // ANC.BB material used for base and outline.
            Material pointerMaterial = new Material(ANC.BB);
            pointerMaterial.shader = XQ.BP.HB;

            RK.DB(baseGraphics, ANC.BB);
            RK.DB(pointer, pointerMaterial);
            RK.DB(outlines, ANC.BB);

            float scale = GN.JB(0.5f, 0.5f, 1f);
            root.YL = new Vector3(scale, scale, scale);
            root.QL = new Vector3(0f, VG.BB(VG.BB(70f)), 0f);
            root.XL = LK.KB(new Vector3(0f, 0f, 180f));

            return root;
        }

        private static QD CreateInner(QD parent, Action onDepleted)
        {
            KI inner = new KI("Inner", null, UG.CB(new UG(0f, 0f)), parent, null, 0f);
            BoxCollider boxC = inner.IM<BoxCollider>();
            boxC.center = new Vector3(VG.BB(VG.BB(90f)), VG.BB(VG.BB(34f)), 0f);
            boxC.size = new Vector3(VG.BB(VG.BB(180f)), VG.BB(VG.BB(62f)), 0f);

            // The handler ignores both arguments and only invokes onDepleted.
            RK.CB(inner, (clicked, pos) => onDepleted());

            return inner;
        }

        private static YL CreateText(QD parent, Material material)
        {
            return YL.LR(
                material,
                EI.CB(new EI(116f, 40f)),
                null,
                "Text",
                UG.CB(new UG(58f, 16f)),
                UG.CB(new UG(250f, 344f)),
                null, false, 1f, parent, 1f, YM.KB, 1f);
        }

        /// <summary>
        /// Convert an intensivity level between 0 and 1 into a valud texture offset.
        /// </summary>
        /// <param name="intensity">The floating point value between 0 and 1.</param>
        /// <returns>The offset value, localised between 0.058f and 0f.</returns>
        private static float ToTextureOffset(float intensity)
        {
            return GK.WB(intensity, 0.058f, 0f);
        }

        /// <summary>
        /// Start an animation for the charge with the given start and end positions.
        /// </summary>
        /// <param name="from">The value charge to start with.</param>
        /// <param name="to">The value to charge to.</param>
        /// <param name="onComplete">Event fired once charging completes.</param>
        public void NB(float from, float to, Action onComplete)
        {
            if(pointer == null)
                return;

            // Runs the same offset and colour update as the MB setter for each value the callback
            // receives between from and to.
            root.ZB(from, to, (target, value) =>
            {
                float offset = ToTextureOffset(value);
                Color color = value.AB();

                Material material = pointer.LL.renderer.sharedMaterial;
                material.mainTextureOffset = new Vector2(0f, offset);
                material.SetColor("_Color", color);
            }, onComplete, null, 0.5f, null, iTween.EaseType.linear, null);
        }
            
        /// <summary>
        /// Animate the charge indicator sliding away.
        /// </summary>
        public void OB()
        {
            // The names passed to YB match the names of the tweens started below, so a later OB or
            // RB can target them.
            inner.YB("Move");
            text.YB("Fade");

            // Passes a target derived from 100 here, while RB passes 0 for the same named tween.
            inner.JB(null, iTween.EaseType.easeInOutQuad, true, null, null, 0.5f, VG.BB(VG.BB(100f)), null, null, "Move", iTween.LoopType.none, null, null);
            text.EB(0f, null, iTween.EaseType.easeInOutQuad, null, true, iTween.LoopType.none, "Fade", 0.3f, null, null);
        }

        /// <summary>
        /// Animate the charge indicator sliding into view.
        /// </summary>
        public void PB()
        {
            root.LM(0f);
            root.JB(null, iTween.EaseType.easeInOutQuad, true, null, null, 0.5f, shownY, null, null, null, iTween.LoopType.none, null, null);
        }

        /// <summary>
        /// Immediately show the charge indicator.
        /// </summary>
        public void QB()
        {
            // Assigns shownY directly with no tween, unlike PB.
            root.LM(0f);
            root.ZL = shownY;
        }

        /// <summary>
        /// Release unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Releases the text material, then the dome and text built in the constructor.
            GD.BB(textMaterial);
            dome.AB();
            text.AB();
        }

        public void RB(Action onComplete)
        {
            inner.YB("Move");
            text.YB("Fade");

            // Text colour is set to transparent white before the fade to 1, and onComplete is
            // attached only to that fade, not to the inner move.
            text.CB(new Color(1f, 1f, 1f, 0f), null, iTween.EaseType.linear, iTween.LoopType.none, null, null, null);

            inner.JB(null, iTween.EaseType.easeInOutQuad, true, null, null, 0.5f, 0f, null, null, "Move", iTween.LoopType.none, null, null);
            text.EB(1f, 0.2f, iTween.EaseType.easeInOutQuad, null, true, iTween.LoopType.none, "Fade", 0.3f, null, onComplete);
        }

        public void SB()
        {
            // Swaps the text shader and starts a ping-pong colour tween named Flash; VB restores
            // the constructor's XQ.BP.BB shader and passes Flash to YB.
            text.LL.renderer.sharedMaterial.shader = XQ.BP.AP.EB;

            text.CB(XJ.FB(77f, 198f, 255f, 255f), null, iTween.EaseType.linear, iTween.LoopType.pingPong, "Flash", null, 0.3f);
        }

        public void TB()
        {
            root.YB("Move");
            // TB and UB share the Move name and linear ease, passing WNF.OB and shownY
            // respectively.
            root.JB(null, iTween.EaseType.linear, true, null, null, 0.5f, WNF.OB, null, null, "Move", iTween.LoopType.none, null, null);
        }

        public void UB()
        {
            root.YB("Move");
            root.JB(null, iTween.EaseType.linear, true, null, null, 0.5f, shownY, null, null, "Move", iTween.LoopType.none, null, null);
        }

        public void VB()
        {
            text.LL.renderer.sharedMaterial.shader = XQ.BP.BB;
            text.YB("Flash");

            text.CB(Color.white, null, iTween.EaseType.linear, iTween.LoopType.none, null, null, null);
        }

        public void WB()
        {
            sharedState.CB();
        }
    }
}
