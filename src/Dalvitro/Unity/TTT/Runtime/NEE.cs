/*
 * Title label shown with an intro and an exit animation. GB must run before EB or IB, because
 * PlayIntro and IB tween the label it creates. EB passes PlayIntro to KC with 1.2 and onDone.
 * PlayIntro tweens the board and camera objects to fixed positions over 0.5 and slides the label
 * in. The IB coroutine slides the label back out and then calls ZC. FB destroys the label through
 * IJ.AB only once.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NEE
    {
        private readonly string text;
        private bool disposed;
        private DBC label;

        public NEE(string text) => this.text = text;

        /// <summary>
        /// Builds an upper-case, centred label that overflows its box. LM is then set to 1.5 times
        /// NBG.SB and MM to a GG value.
        /// </summary>
        private static DBC CreateLabel(string text)
        {
            DBC label = DBC.XR("Title", text, CAC.QB, null, NG.BB(NG.BB(132f)), null, null, null,
                3f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(920f)), null,
                LAC.UpperCase, CBC.Overflow, EBC.MiddleCenter, null, null, null,
                NG.BB(NG.BB(4f)), null, null, null, null, null, null, false);
            label.LM = NBG.SB * 1.5f;
            label.MM = GG.BB(GG.BB(150f));
            return label;
        }

        public void EB(Action onDone) => KC.EB(PlayIntro).HB(1.2f).GB(onDone).FB(null);

        /// <summary>
        /// The disposed flag makes repeat calls no-ops, so IJ.AB receives the label only once.
        /// </summary>
        public void FB()
        {
            if (disposed) return;
            disposed = true;
            IJ.AB(label);
        }

        public void GB() => label = CreateLabel(text);

        private void PlayIntro()
        {
            var cameraObject = DID.ZHD.EB;
            var boardObject = DID.ZHD.HB;
            // The board and camera tweens both use 0.5 and easeInOutQuad, so they move together.
            NJ.JB(boardObject, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(0f, 4.27f, 4f), 0.5f,
                null, null, null, null, iTween.LoopType.none, null, null);
            NJ.JB(cameraObject, null, iTween.EaseType.easeInOutQuad, null, null, new Vector3(0f, 4.57f, -6.02f), 0.5f,
                null, null, null, null, iTween.LoopType.none, null, null);
            // The label tween gets 0.3, 0.4 and half of NBG.SB; the exit in IB passes the negative
            // half.
            ZH.QB(label, 0.3f, iTween.EaseType.easeOutQuad, null, null, 0.4f, NBG.SB / 2f, null, null,
                iTween.LoopType.none, null, null);
            XBD.XC.ZC(0.5f, 0.2f);
        }

        /// <summary>
        /// A coroutine, so it runs only when driven by a MonoBehaviour. The 0.5 second wait matches
        /// the label tween's 0.5, so ZC(2, 1) starts after the label has been sent off.
        /// </summary>
        public IEnumerator IB()
        {
            ZH.QB(label, null, iTween.EaseType.easeInQuad, null, null, 0.5f, NBG.SB * -.5f, null, null,
                iTween.LoopType.none, null, null);
            yield return new WaitForSeconds(0.5f);
            XBD.XC.ZC(2f, 1f);
        }
    }
}
