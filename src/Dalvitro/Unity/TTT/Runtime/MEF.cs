/*
 * Builds a back button from a container holding a graphic and a label, both passed to ZH.KB with
 * OnClick. It also drives the button's show and hide animations and its registration with a UBB
 * input taken from MD.DB. LB and KB add and remove OnClick on that input, guarded by isListening.
 * isShown and isAnimating make QB (show) and OB (hide) drop calls that repeat the current state or
 * overlap a running animation. isInteractable lets OnClick act only between the end of a show and
 * the start of a hide. The action a click runs is set by PB and reset to a no-op by JB, or by MB
 * when the delegate matches.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MEF :
        UCB,
        IDisposable
    {
        readonly UBB backInput;
        readonly AI container;

        /// <summary>
        /// Starts as a no-op so OnClick can invoke it before PB has assigned anything.
        /// </summary>
        Action onBack;

        bool isInteractable,
             isListening,
             isAnimating,
             isShown;

        public MEF(SDF texts, OD parent = null) {
            onBack = () => { };

            container = new AI("BackButton Container", null, MG.CB(new MG(0f, 10f)), parent, null, 0f);

            ZH.KB(
                LL.XR(
                    LL.FS(LQ.KQ.OO.UD, LQ.LO.BB),
                    YQD.AB,
                    OL.FB,
                    "BackButton Graphic",
                    MG.CB(new MG(195f, 0f)),
                    null,
                    0.5f,
                    container,
                    1f,
                    default(MM),
                    1f
                ),
                OnClick
            );

            ZH.KB(
                YHC.XR(
                    "BackButton text",
                    texts.DB.IB,
                    null,
                    LQ.JN.FB,
                    NG.BB(NG.BB(40f)),
                    container,
                    MG.CB(new MG(197f, 13f)),
                    null,
                    0.5f + YHC.JU(0.1f),
                    null,
                    Color.white,
                    null,
                    NG.BB(NG.BB(74.240005f)),
                    null,
                    GHC.MiddleRight,
                    XHC.Right,
                    ZHC.Middle,
                    null, null, null,
                    NG.BB(NG.BB(3.4f)),
                    null, null, null, null, null, null,
                    false
                ),
                OnClick
            );

            // This is the same ZH.OB call that OB's completion makes after a hide, so a new button
            // goes through it just as a hidden one does.
            ZH.OB(container, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);

            backInput = MD.DB<UBB>();
        }

        public void JB() =>
            onBack = () => { };

        /// <summary>
        /// Stops listening and starts a hide with the default 0.2 s delay. Because of the
        /// isListening guard, a repeated call returns at once and CB is never called for a handler
        /// that LB did not add.
        /// </summary>
        public void KB() {
            if (!isListening)
                return;

            isListening = false;

            backInput.CB(OnClick);

            OB(null);
        }

        /// <summary>
        /// Clears the action, passes the container to ZH.SB and IJ.AB, and removes OnClick through
        /// backInput.BB. isShown is reset at the end.
        /// </summary>
        public void Dispose() {
            onBack = null;

            ZH.SB(container);

            IJ.AB(container);

            backInput.BB(OnClick);

            isShown = false;
        }

        public void LB() {
            if (isListening)
                return;

            isListening = true;

            backInput.DB(OnClick);
        }

        /// <summary>
        /// The stored action is reset only when it equals the given delegate, so a caller can clear
        /// its own action without removing one that was set later.
        /// </summary>
        public void MB(Action action) {
            if (onBack == action)
                JB();
        }

        /// <summary>
        /// Two-stage change: the container goes to alpha over duration, and that call's completion
        /// starts a second NJ.EB back to 1 after restoreDelay, over restoreDuration. For example,
        /// NB(0.2f, 0.5f, 0.3f, 1f) reaches 0.3 in 0.2 s and then goes back to 1 over 0.5 s after a
        /// 1 s delay.
        /// </summary>
        public void NB(float duration, float restoreDuration, float alpha, float restoreDelay = 0f) {
            NJ.EB(container, alpha, null,
                iTween.EaseType.linear, null, true, iTween.LoopType.none, null,
                duration, null,
                () => NJ.EB(container, 1f, restoreDelay,
                    iTween.EaseType.linear, null, true, iTween.LoopType.none, null,
                    restoreDuration, null, null)
            );
        }

        public void OB(Action onComplete = null) =>
            OB(0.2f, onComplete);

        public void OB(float delay, Action onComplete = null) {
            // A hide while animating or already hidden is dropped, but onComplete is still handed
            // to ZF.BB rather than discarded.
            if (isAnimating || !isShown) {
                ZF.BB(onComplete);

                return;
            }

            isAnimating = true;
            // isShown flips before the fade starts, so a second OB during the 0.4 s fade returns
            // through the guard. Clearing isInteractable stops clicks at once.
            isShown = false;

            NJ.XB(container, true);
            isInteractable = false;

            NJ.EB(container, 0f, delay,
                iTween.EaseType.linear, null, true, iTween.LoopType.none, null,
                0.4f, null,
                () => {
                    ZH.OB(container, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);

                    NJ.VB(container, 1f, true);

                    // isAnimating is cleared only here, after the fade and the container reset, so
                    // show calls that arrive during the fade are dropped.
                    isAnimating = false;

                    if (onComplete != null)
                        onComplete();
                }
            );
        }

        public void PB(Action action) =>
            onBack = action;

        public void QB() =>
            QB(0f);

        public void QB(float delay) =>
            QB(delay, null);

        public void QB(float delay, Action onComplete) {
            // Mirrors the hide guard: a show while animating or already shown only forwards
            // onComplete to ZF.BB.
            if (isAnimating || isShown) {
                ZF.BB(onComplete);

                return;
            }

            isAnimating = true;
            isShown = true;

            NJ.XB(container, true);

            ZH.RB(container, delay,
                iTween.EaseType.linear, null, 0.4f,
                NG.BB(NG.BB(275f)),
                null, iTween.LoopType.none,
                () => {
                    isAnimating = false;
                    // Clicks are enabled only when the 0.4 s show has finished, so a press during
                    // it does nothing.
                    isInteractable = true;

                    ZF.BB(onComplete);
                }
            );
        }

        void OnClick() {
            if (!isInteractable)
                return;

            // This runs before onBack, so it happens even when the action is the default no-op.
            TR.MB.BB().WB(0f);
            onBack();
        }
    }
}
