/*
 * Drives an on-screen back button that slides in from the right and fades out, and also registers
 * its click handler with the device's native back listener. Enable and Disable push and pop that
 * handler, guarded by the enabled flag so repeated calls don't stack it. Show and Hide animate the
 * container and use visible and ignoreHideShowRequests to skip requests while a tween runs or when
 * already in that state. Clicks, from the graphic, label or native back, reach the current
 * listener only while clickable, which is true just after a show tween completes.
 */
namespace Dalvitro.Unity.TTT.UI.Widget {
    using System;
    using global::Dalvitro.Unity.Extensions;
    using global::Dalvitro.Unity.Services;
    using static global::Dalvitro.Unity.TTT.Assets;
    using static global::Dalvitro.Unity.TTT.Assets.Textures;
    using global::Dalvitro.Unity.TTT.Atlases;
    using static global::Dalvitro.Unity.TTT.Audio.Sfx;
    using global::Dalvitro.Unity.TTT.Interfaces;
    using global::Dalvitro.Unity.TTT.Interfaces.Ui;
    using global::Dalvitro.Unity.TTT.UI.Translations.Screens;
    using global::Dalvitro.Unity.TTT.UI.Widgets;
    using global::Dalvitro.Unity.Ui.Orthographic;
    using global::Dalvitro.Unity.Widgets;
    using TextAnchor2 = global::Dalvitro.Unity.TTT.UI.Widgets.TextAnchor2;
    using TextAlignment2 = global::Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2;
    using TextOverflowX = global::Dalvitro.Unity.TTT.UI.Widgets.TextOverflowX;

    public class BackButton : IBackButton, IDisposable {
        readonly INativeBackListener backListener;
        readonly OverlayGroup container;
        /// <summary>
        /// Cleared as soon as a hide starts and set only after the show tween ends, so clicks
        /// during either animation are ignored.
        /// </summary>
        bool clickable;
        bool enabled;
        /// <summary>
        /// Set while a show or hide tween runs; requests arriving meanwhile are dropped but still
        /// have their onComplete called.
        /// </summary>
        bool ignoreHideShowRequests;
        bool visible;
        /// <summary>
        /// Starts as a no-op so a click before any listener is set does nothing.
        /// </summary>
        Action click = () => {};
        public BackButton(ICommonTranslations translations, IInstance parent = null) {
            container = new OverlayGroup("BackButton Container", null, new SPoint(0f, 10f), parent);
            var material = Graphic.StandardMaterial(Atlases.Misc, Shaders.AlphaSelfIllumAlphaCombine);
            // Both the graphic and the label route to OnClick, so either one triggers the same
            // guarded handler.
            Graphic.Create(material, MainMenuMiscAtlas.Back, global::Dalvitro.Unity.UnityLayers.OrthoGui, "BackButton Graphic", new SPoint(195f, 0.0f), parent: container, pivot:GuiPivotPoints.BottomLeft).MakeClickableWithAnimation(OnClick);
            Label.Create("BackButton text", translations.Back.Text, font: Fonts.TrebuchetMs, fontSize: (SX)40f,
                        parent: container, position: new SPoint(197f, 13f), color: global::UnityEngine.Color.white,
                        textAnchor: TextAnchor2.MiddleLeft, alignment: TextAlignment2.Left, overflowX: TextOverflowX.Scaled,
                        width: (SX)74.24f, strokeSize: (SX)3.4f, zindex: 0.5f + Label.AddZIndexDebugValue(.1f))
                         .MakeClickableWithAnimation(OnClick);
            // The button starts off screen and hidden; Show brings it in.
            container.MoveOffScreenRight();
            backListener = SL.Get<INativeBackListener>();
        }
        public void ClearClickListener() {
            click = () => { };
        }
        /// <summary>
        /// Disabling also hides the button, and the early return keeps the native listener from
        /// being popped twice.
        /// </summary>
        public void Disable() {
            if (!enabled) {
                return;
            }
            enabled = false;
            backListener.Pop(OnClick);
            Hide();
        }
        public void Dispose() {
            click = null;
            container.StopBeingClickable();
            container.DisposeIfNotNull();
            backListener.EnsureNot(OnClick);
            visible = false;
        }
        public void Enable() {
            if (enabled) {
                return;
            }
            enabled = true;
            backListener.Push(OnClick);
        }
        public void EnsureListenerIsnt(Action handler) {
            // Compares delegates, so only the same handler currently set is cleared.
            if (click == handler) {
                ClearClickListener();
            }
        }
        /// <summary>
        /// Fades to alpha over timeOut, then back to full opacity after delayIn over timeIn; the
        /// visible and clickable flags are left unchanged.
        /// </summary>
        public void FadeInOut(float timeOut, float timeIn, float alpha, float delayIn = 0f) {
            container.FadeTo(alpha, time: timeOut, onComplete: () => container.FadeTo(1f, delayIn, time: timeIn));
        }
        public void Hide(Action onComplete = null) {
            Hide(.2f, onComplete);
        }
        public void Hide(float delay, Action onComplete = null) {
            if (ignoreHideShowRequests || !visible) {
                onComplete.InvokeIfNotNull();
                return;
            }
            ignoreHideShowRequests = true;
            visible = false;
            container.StopAllTweens();
            clickable = false;
            // After the fade the container is moved off screen and its alpha reset to 1, so a
            // later Show slides in fully opaque.
            container.FadeTo(0.0f, delay, time: 0.4f, onComplete: () => {
                container.MoveOffScreenRight();
                container.SetAlpha(1f);
                ignoreHideShowRequests = false;
                if (onComplete != null) {
                    onComplete();
                }
            });
        }
        public void SetClickListener(Action handler) {
            click = handler;
        }
        public void Show() {
            Show(0.0f);
        }
        public void Show(float delay) {
            Show(delay, null);
        }
        public void Show(float delay, Action onComplete) {
            if (ignoreHideShowRequests || visible) {
                onComplete.InvokeIfNotNull();
                return;
            }
            ignoreHideShowRequests = true;
            visible = true;
            container.StopAllTweens();
            // Slides in to 275 units from the right screen edge over 0.4 seconds, after the given
            // delay.
            container.RightAlignWithScreen(delay, time: 0.4f, margin: (SX)275f, onComplete: () => {
                ignoreHideShowRequests = false;
                clickable = true;
                onComplete.InvokeIfNotNull();
            });
        }
        void OnClick() {
            if (!clickable) {
                return;
            }
            Effects.BackButtonClick().Play();
            click();
        }
    }
}
