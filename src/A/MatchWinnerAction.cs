/*
 * Shows a match-winner title label and drives a camera zoom toward the winning side. Prepare must
 * run first because it creates the label that Play, Hide and Release all use. Play calls
 * owner.LV(target) and tweens the label. It then runs ZoomIn, waits, and finally invokes the
 * completion callback. Hide slides the label off the left edge, and Release destroys it at most
 * once.
 */
namespace A
{
    using System;
    using System.Collections;
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;

    public sealed class MatchWinnerAction
    {
        readonly string text;
        readonly SKD owner;
        readonly VCD target;
        /// <summary>
        /// Guards Release so that the label is handed to UJ.AB only on the first call.
        /// </summary>
        bool released;
        RND label;
        Vector3 labelScale;
        public MatchWinnerAction(string text, SKD owner, VCD target)
        {
            this.text = text;
            this.owner = owner;
            this.target = target;
        }
        /// <summary>
        /// Picks the largest of three fonts that fits. It measures with WC first, then VC, and if
        /// VC is still wider than maxWidth it takes SC without measuring it.
        /// </summary>
        static RND CreateLabel(string text)
        {
            VYB font = XQ.AO.WN.WC;
            var maxWidth = WNF.OB - VG.BB(VG.BB(80f));
            var width = font.MC.WB(text);
            if (width > maxWidth)
            {
                font = XQ.AO.WN.VC;
                width = font.MC.WB(text);
                if (width > maxWidth)
                {
                    font = XQ.AO.WN.SC;
                }
            }
            // The label is horizontally centred by setting EM to half of WNF.OB.
            var label = RND.LR("Title", text, font, null, null, 3f, 0f, (YM)1);
            label.EM = WNF.OB / 2f;
            label.FM = OG.BB(OG.BB(120f));
            return label;
        }
        public IEnumerator Play(Action onComplete)
        {
            owner.LV(target);
            ZJ.EB(label, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.6f, null, null);
            yield return new WaitForSeconds(0.5f);
            yield return AK.AB(ZoomIn(0.85f));
            yield return new WaitForSeconds(0.85f);
            HG.BB(onComplete);
        }
        public void Release()
        {
            if (released)
            {
                return;
            }
            released = true;
            UJ.AB(label);
        }
        public void Prepare()
        {
            label = CreateLabel(text);
            // Keeps the full scale before the label is shrunk to 75 percent, so that ZoomIn can
            // tween it back to this stored scale.
            labelScale = label.YL;
            var shrunk = label;
            shrunk.YL = label.YL * 0.75f;
        }
        IEnumerator ZoomIn(float duration)
        {
            var camera = LLD.HLD.EB;
            var cameraPivot = LLD.HLD.HB;
            var direction = owner.JV();
            // With the 0.85 passed by Play, each half of the zoom lasts 0.425 seconds.
            var halfDuration = 0.5f * duration;
            var zoom = GN.KB<int>(43, 48, 43);
            // The x offsets are multiplied by owner.JV(), so they mirror with the side that
            // direction reports.
            ZJ.JB(cameraPivot, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(5.176f * direction, 2.709f, 0.079f), duration, null, null, null, null, iTween.LoopType.none, null, null);
            ZJ.JB(camera, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(2.525f * direction, 3.286f, -0.75f), duration, null, null, null, null, iTween.LoopType.none, null, null);
            GG.BB(camera, (float)zoom, duration, 0f, iTween.EaseType.easeInOutQuad, "MatchWinner.Zoom", null);
            JI.QB(label, null, iTween.EaseType.linear, null, null, duration, null, OG.BB(OG.BB(50f)), null, iTween.LoopType.none, null, null);
            ZJ.UB(label, null, labelScale, duration, iTween.EaseType.linear, null);
            // Called with 0.85, this passes 0.595 and 0.2 to YED.XC.TC.
            YED.XC.TC(duration * 0.7f, 0.2f);
            yield return new WaitForSeconds(halfDuration);
            // In the second half, YED.AD is tweened using the opposite direction.
            ZJ.JB(YED.AD, null, iTween.EaseType.linear, null, null, null, halfDuration, -direction, null, null, null, iTween.LoopType.none, null, null);
            yield return new WaitForSeconds(halfDuration);
        }
        public IEnumerator Hide()
        {
            // Moves the label by minus WNF.OB over half a second, using easeInQuad.
            JI.QB(label, null, iTween.EaseType.easeInQuad, null, null, 0.5f, -WNF.OB, null, null, iTween.LoopType.none, null, null);
            yield return new WaitForSeconds(0.5f);
            YED.XC.TC(2f, 1f);
            yield return new WaitForSeconds(0.5f);
        }
    }
}
