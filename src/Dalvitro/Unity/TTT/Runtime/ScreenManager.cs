/*
 * Coordinates one dimming background and the current modal through a single instance, which
 * InitScreenManager replaces. ShowModal creates the background on first use or re-shows the
 * existing one, fades it to 0.8 and then starts the new modal's entry animation. ForceDismissModal
 * fades the background out, and BackOutComplete then destroys it and forgets the modal, so the
 * next ShowModal starts fresh.
 */
using System;
using UnityEngine;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The ScreenManager is responsible for showing and dismissing modal screens together with the
    /// fullscreen background that is faded in behind them.
    /// </summary>
    public sealed class ScreenManager : RootImpl
    {
        private static ScreenManager _instance;
        private LowerLayer _lowerLayer;
        /// <summary>
        /// This is the last modal passed to ShowModal; it sets the extra entry delay for the next
        /// modal and is cleared by BackOutComplete.
        /// </summary>
        private ModalScreen _currentModal;

        private ScreenManager()
        {
        }

        /// <summary>
        /// Tears down any previous ScreenManager before initialising a new one (the lots of singletons problem).
        /// </summary>
        public static void InitScreenManager()
        {
            if (_instance != null)
                _instance.TearDown();
            _instance = new ScreenManager();
        }

        /// <summary>
        /// The Instance property is responsible for ensuring that the ScreenManager is initialised prior to being used.
        /// </summary>
        public static RootImpl Instance
        {
            get
            {
                if (_instance == null)
                    throw new InvalidOperationException("You need to initialise the ScreenManager.");
                return _instance;
            }
        }

        public void DismissModal(ModalScreen modalScreen)
        {
            // Only the modal's own BackOut runs here; the background and _currentModal are touched
            // only through ForceDismissModal.
            modalScreen.BackOut();
        }

        public void ForceDismissModal(ModalScreen modalScreen)
        {
            // BackOutComplete is handed to the fade, so state is cleared once the background has
            // faded rather than at once.
            ModelTween.FadeTo(_lowerLayer, 0f, 0.3f, iTween.EaseType.linear, null, true,
                              iTween.LoopType.none, null, 0.4f, null, BackOutComplete);
            modalScreen.FullOut();
            modalScreen.Disappear();
        }

        public void ShowModalBackground()
        {
            // Returns early when a background already exists, so repeated calls never stack
            // backgrounds.
            if (_lowerLayer != null)
                return;
            _lowerLayer = CreateFullscreenModalBackground();
            ModelTween.FadeTo(_lowerLayer, 0.8f, null, iTween.EaseType.linear, null, true,
                              iTween.LoopType.none, null, 0.4f, null, null);
        }

        public void ShowModal(ModalScreen modalScreen, float delay = 0.1f)
        {
            if (_lowerLayer == null)
            {
                _lowerLayer = CreateFullscreenModalBackground();
                // The new background's fade waits for the caller's delay, before any extra delay
                // below is added.
                ModelTween.FadeTo(_lowerLayer, 0.8f, delay, iTween.EaseType.linear, null, true,
                                  iTween.LoopType.none, null, 0.4f, null, null);
            }
            else
            {
                // An existing background may have been hidden, so it is made visible again before
                // fading back to 0.8.
                ModelTween.SetVisible(_lowerLayer, true);
                ModelTween.FadeTo(_lowerLayer, 0.8f, null, iTween.EaseType.linear, null, true,
                                  iTween.LoopType.none, null, 0.4f, null, null);
            }

            if (_currentModal != null)
            {
                // After a CARD, HELP or SERVER modal, the entry waits 0.5 longer; with the default
                // delay of 0.1 it starts at 0.6.
                if (_currentModal.ModalOrder == ModalOrder.CARD ||
                    _currentModal.ModalOrder == ModalOrder.HELP ||
                    _currentModal.ModalOrder == ModalOrder.SERVER)
                {
                    delay += 0.5f;
                }
            }

            // The previous modal is replaced here without being dismissed.
            _currentModal = modalScreen;
            modalScreen.EnterAnimation(delay);
        }

        private LowerLayer CreateFullscreenModalBackground()
        {
            // Each background gets its own material, which BackOutComplete destroys.
            var m = new Material(AssetBundle.Shaders.FLATUNLIT);
            m.mainTexture = AssetBundle.Images.MODALSCREENLAYER;
            var lal = LowerLayer.Create(m,
                                        new DTO.TexturePreset(ScreenMetrics.Width, ScreenMetrics.Height),
                                        FaceOrientation.Y_Axis,
                                        "_ScreenManagerModalBackground",
                                        PlanePoint.FromVector3(Vector3.zero),
                                        new PlanePoint(1f, 1f),
                                        new DTO.TexturePreset(1f, 1f),
                                        false,
                                        15f,
                                        null,
                                        0f,
                                        PlaneOrientation.UpperLeft,
                                        1f);
            ZiTween.WhenTweenDone(lal, () => { });
            return lal;
        }

        private void TearDown()
        {
            // Runs from InitScreenManager on the outgoing instance; the fields are not reset
            // because that instance is discarded.
            Disposables.SafeDispose(_lowerLayer);
            Disposables.SafeDispose(_currentModal);
        }

        private void BackOutComplete()
        {
            // The per-background material is destroyed before the layer is disposed, and nulling
            // both fields lets the next ShowModal build a new background.
            UnityObjectUtil.Destroy(_lowerLayer.Model.GetComponent<Renderer>().material);
            Disposables.SafeDispose(_lowerLayer);
            _lowerLayer = null;
            _currentModal = null;
        }
    }
}
