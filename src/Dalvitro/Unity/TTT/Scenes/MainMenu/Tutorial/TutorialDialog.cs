/*
 * Builds and animates a black panel for tutorial content. The constructor creates the panel and an
 * OverlayGroup inside it. It then reads the view model once to add an optional title, description,
 * two optional buttons and a demo graphic, so the model must be complete before construction.
 * Animate and AnimateOut slide the panel and pause clicks while it moves. Only Animate resumes
 * clicks when the move ends. Dispose clears the shared graphic cache's graphics and click handlers
 * before disposing the title and panel, and AnimateOutDown chains that disposal after sliding the
 * panel off the bottom.
 */
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using System;
using Lanrimex.Unity.Core;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

// ReSharper disable LocalVariableHidesMember
// ReSharper disable PrivateFieldCanBeConvertedToLocalVariable

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Tutorial
{
    public partial class TutorialDialog : IDisposable {
        private readonly GraphicCache graphicCache;
        private readonly Panel        panel;
        private          Label        title;

        public OverlayGroup Content { get; private set; }

        public TutorialDialog(TutorialDialogViewModel model, GraphicCache graphicCache)
        {
            this.graphicCache = graphicCache;
            // The panel is created at the screen's right edge. Animate always sets its position to
            // the from point before moving.
            panel             = Panel.CreateBlack(new Point(YScreen.width, (PY)90), model.Width, model.Height, null, "Dialog", 1f);
            CreateContent(model);
        }

        /// <summary>
        /// Clicks stay paused until the move completes, so content cannot be tapped mid-slide. The
        /// move is also given a callback that plays the overlay-open effect.
        /// </summary>
        public void Animate(float time, Point from, Point to, float delay = 0, iTween.EaseType easeType = iTween.EaseType.easeOutQuad, Action onComplete = null)
        {
            Content.PauseClickHandling();
            panel  .Position          = from;
            panel  .MoveTo(delay, easeType, null, null, time, to.x, to.y, null, iTween.LoopType.none,
                           () => {
                                     Content.ResumeClickHandling();
                                     onComplete.InvokeIfNotNull();
                                 }, () => Effects.OptionsOverlayOpen().Play());
        }

        /// <summary>
        /// A null x or y is passed straight to MoveTo. NameEntryScreen passes only y. Clicks stay
        /// paused afterwards, because the dialog is on its way out.
        /// </summary>
        public void AnimateOut(float time, float delay, float? x, float? y, iTween.EaseType easeType, Action onComplete = null)
        {
            Content.PauseClickHandling();
            panel  .MoveTo(delay, easeType, null, null, time, x, y, null, iTween.LoopType.none, onComplete);
        }

        /// <summary>
        /// Dispose runs before onComplete, so the callback sees the panel already torn down.
        /// </summary>
        public void AnimateOutDown(Action onComplete)
        {
            AnimateOut(0.4f, 0, null, YScreen.height, iTween.EaseType.easeInQuad,
                       () => {
                                  Dispose();
                                  onComplete.InvokeIfNotNull();
                             });
        }

        /// <summary>
        /// The cache calls come first and act on the whole shared graphic cache, not only this
        /// dialog's widgets. The title is null when the model has no title, which DisposeIfNotNull
        /// allows.
        /// </summary>
        public void Dispose()
        {
            graphicCache.OrphanGraphics();
            graphicCache.RemoveAnyClickHandlers();
            title.DisposeIfNotNull();
            panel.DisposeIfNotNull();
        }

        private void CreateContent(TutorialDialogViewModel model)
        {
            // Every child is added under Content, which sits inside the panel, so moving the panel
            // carries all of them.
            Content = new OverlayGroup("Content", null, null, panel, null, 3);
            if (model.HasTitle) {
                title = CreateTitle(Content, model.Title);
            }
            if (model.Description != null) {
                CreateTextLabels(Content, model.Description);
            }
            if (model.Button != null) {
                ConfigureButton(Content, model.Button);
            }
            if (model.Again != null) {
                ConfigureButton(Content, model.Again);
            }
            if (model.DemoGraphicFinger != null) {
                ConfigureGraphic(Content, model.DemoGraphicFinger);
            }
        }

        /// <summary>
        /// The button label already exists, taken from the graphic cache by the view model. Here it
        /// is enabled, reparented under the dialog and made clickable, and each click plays the Yes
        /// effect before the model's handler runs.
        /// </summary>
        private static void ConfigureButton(IInstance parent, Button model)
        {
            model.Text.Enable();
            model.Text.Parent    = parent;
            model.Text.LocalPosition = model.Position;
            model.Text.LocalZ        = 3;
            model.Text.MakeClickable(() => { Effects.Yes().Play(); model.OnClick(); });
        }

        private static void ConfigureGraphic(IInstance parent, CustomGraphic model)
        {
            Graphic.Create(model.Material, model.Sprite, name: "Graphic Demo Finger", position: model.Position, parent: parent, scale: model.Scale, zOrder: model.ZOrder);
        }

        /// <summary>
        /// The description label is not kept in a field. Only the title and panel are disposed
        /// directly.
        /// </summary>
        private static void CreateTextLabels(IInstance parent, TutorialDescription model)
        {
            Label.Create("Description", model.Text, font: Assets.Fonts.BradleyHandBold, fontSize: (SX)26, parent: parent, position: model.Position, zindex: 3 + Label.AddZIndexDebugValue(0.1f), width: model.Width, textAnchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.Wrapped, strokeSize: 1f);
        }

        private static Label CreateTitle(IInstance parent, TutorialTitle model)
        {
            return Label.Create("Title", model.Text, font: Assets.Fonts.CooperBlackBt, fontSize: (SX)40, parent: parent, position: model.Position, zindex: 3 + Label.AddZIndexDebugValue(0.1f), width: (SX)520, textAnchor: TextAnchor2.MiddleCenter, alignment: TextAlignment2.Center, overflowX: TextOverflowX.ScaledThenHidden);
        }
    }
}
