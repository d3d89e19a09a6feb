/*
 * Base for dialog content drawn inside a panel, with virtual hooks that subclasses override for
 * rendering, display, closing and hiding. Render must run first: it creates the content's overlay
 * group and stores the panel, width and default icon and close positions that every protected
 * Render helper reads. Displaying enables input while closing and close clicks disable it. Hiding
 * runs the subclass hook, then disposes the overlay group and calls the caller's continuation.
 */
namespace Dalvitro.Unity.TTT.UI.Widget {
    using System;
    using static global::Dalvitro.Unity.Context;
    using global::Dalvitro.Unity.Extensions;
    using static global::Dalvitro.Unity.TTT.Assets;
    using global::Dalvitro.Unity.TTT.UI.Widgets;
    using global::Dalvitro.Unity.Ui.Orthographic;
    using TextAnchor2 = global::Dalvitro.Unity.TTT.UI.Widgets.TextAnchor2;
    using TextAlignment2 = global::Dalvitro.Unity.TTT.UI.Widgets.TextAlignment2;
    using TextOverflowX = global::Dalvitro.Unity.TTT.UI.Widgets.TextOverflowX;

    public abstract class Content : IDisposable {
        readonly protected string body;
        readonly protected float? bodyMaxWidth;
        readonly bool showCloseButton;
        readonly protected string title;
        Point defaultClosePos;
        Point defaultIconPos;
        protected OverlayGroup instance;
        Panel panel;
        int panelWidth;
        protected Content(string title, string body, float? bodyMaxWidth, bool showCloseButton) {
            this.title = title;
            this.body = body;
            this.bodyMaxWidth = bodyMaxWidth;
            this.showCloseButton = showCloseButton;
        }
        public virtual void BackRequested() {
        }
        public void Closed(Action oc) {
            OnClosing(oc);
        }
        public void Displayed() {
            OnDisplayed();
        }
        public void Dispose() {
        }
        /// <summary>
        /// The disposal and oc only run if OnHiding calls the callback it receives; the default
        /// does so at once.
        /// </summary>
        public void Hide(Action oc) {
            OnHiding(() => {
                instance.DisposeIfNotNull();
                oc();
            });
        }
        public void Render(Panel panel, int panelWidth, Point defaultIconPos, Point defaultClosePos) {
            // Recreated on each Render and parented to the panel, so the helpers below add their
            // widgets under it.
            instance = new OverlayGroup("Content", null, null, panel);
            this.panel = panel;
            this.panelWidth = panelWidth;
            this.defaultIconPos = defaultIconPos;
            this.defaultClosePos = defaultClosePos;
            OnRender(panel);
        }
        protected void DisableInput() {
            Input.Disable();
        }
        protected virtual void OnCloseClicked() {
        }
        protected virtual void OnClosing(Action oc = null) {
            Input.Disable();
            oc.InvokeIfNotNull();
        }
        protected virtual void OnDisplayed() {
            Input.Enable();
        }
        /// <summary>
        /// Overrides must eventually invoke oc, or the content is never disposed and the caller
        /// never resumes.
        /// </summary>
        protected virtual void OnHiding(Action oc) {
            oc();
        }
        protected virtual void OnRender(Panel panel) {
        }
        /// <summary>
        /// Without maxWidth the body is (panelWidth - 1) * 36 scaled units wide; panelWidth 10
        /// gives 324. Text may overflow this width rather than shrink.
        /// </summary>
        protected void RenderBody(string body, float? maxWidth = null) {
            Label.Create("Body", body, font: Fonts.BradleyHandBold, fontSize: (SX)28f, parent: instance,
                        position: new Point(panel.Size.Width / 2, (SY)127f), zindex: 2f + Label.AddZIndexDebugValue(.1f),
                        width: maxWidth.GetValueOrDefault((SX)((panelWidth - 1) * 36f)), textAnchor: TextAnchor2.TopCenter,
                        alignment: TextAlignment2.Center, overflowX: TextOverflowX.Visible);
        }
        protected void RenderCloseButton() {
            if (!showCloseButton) {
                return;
            }
            // Input is disabled before the subclass hook runs.
            ScreenComponents.AddCloseButton(instance, panel.Material, CloseClicked, position:defaultClosePos, name:"Close Button");
        }
        protected void RenderIcon(Sprite icon) {
            ScreenComponents.AddGraphic(instance, global::Dalvitro.Unity.TTT.Widgets.MessageBox.DialogAtlasMaterial, icon, defaultIconPos, zOrder: 5f);
        }
        /// <summary>
        /// Title width is (panelWidth - 1) * 35, e.g. 315 for panelWidth 10, and the text is scaled
        /// to fit.
        /// </summary>
        protected void RenderTitle(string title) {
            Label.Create("Title", title, font: Fonts.CooperBlackBt, fontSize: (SX)40f, parent: instance,
                        position: new Point(panel.Size.Width / 2, (SY)110f), zindex: 2f + Label.AddZIndexDebugValue(.1f),
                        width: (SX)(float)((panelWidth - 1) * 35), textAnchor: TextAnchor2.TopCenter,
                        alignment: TextAlignment2.Center, overflowX: TextOverflowX.Scaled, strokeSize: (SX)4f, strokeColor: Colours.StrokeForBlackPanel);
        }
        void CloseClicked() {
            Input.Disable();
            OnCloseClicked();
        }
    }
}
