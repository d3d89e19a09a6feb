/*
 * Builds and animates the controls options overlay: a black panel with a close button, a title, a
 * background image and a controls sheet, all parented under one OverlayGroup. LoadResources must
 * run first, since AnimateIn uses the sheet and group it creates. AnimateOut in turn needs the
 * fade token made by AnimateIn. The close button only calls the supplied requestClose, leaving the
 * exit animation and Dispose to the owner. Unlike the audio overlay, the title height and sheet
 * height both switch with Resolution.SwitchAR.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
    using System;
    using global::Dalvitro.Unity.Extensions;
    using global::Dalvitro.Unity.Services;
    using global::Dalvitro.Unity.TTT.Interfaces;
    using global::Dalvitro.Unity.TTT.Interfaces.Ui;
    using global::Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
    using global::Dalvitro.Unity.TTT.UI;
    using global::Dalvitro.Unity.TTT.Widgets;
    using global::Dalvitro.Unity.Ui.Orthographic;
    using global::Dalvitro.Unity.Widgets;
    using global::Lanrimex.Unity.Core;
    using Match.ViewModels;
    using UI.Widgets;
    using UnityEngine;
using Dalvitro.Unity.Services;
    using static global::Dalvitro.Unity.TTT.Widgets.Fade;
    using Label = UI.Widgets.Label;
    using Resolution = global::Dalvitro.Unity.Widgets.Resolution;
    using IInstance = Dalvitro.Unity.Widgets.IInstance;

    public class OptionsControlsView : IOptionsChildView
    {
        private readonly PauseViewModel.ControlsType model;
        private readonly Action requestClose;
        private IMaterialis backgroundMaterial;
        private IModalToken fadeToken;
        private OverlayGroup instance;
        private Panel panel;
        private IMaterialis pauseForegroundMaterial;
        private ISheet sheet;

        /// <summary>
        /// Creates the panel and its close button together so the button can share the panel's
        /// material.
        /// </summary>
        private static Panel CreatePanel(IInstance parent, Action onClick)
        {
            var panel = Panel.CreateBlack(new SPoint(64, 60), 23, 15, parent);
            // Draws the 68x68 close sprite from the panel material at offset (0,60). Clicking it
            // runs onClick with an animation.
            Graphic.Create(
                    panel.Material,
                    new SSize(68, 68),
                    UnityLayers.OrthoGui,
                    "CloseButton",
                    new SPoint(780, -26),
                    spritePosition: new SPoint(0, 60),
                    parent: panel)
                .MakeClickableWithAnimation(onClick);
            return panel;
        }

        private static void CreateTitle(IInstance parent)
        {
            // The title row sits at 27 or 10, as chosen by Resolution.SwitchAR. That value is then
            // cast to float for the SPoint.
            SY titleY = Resolution.SwitchAR(new SY(27), new SY(10));
            Label.Create(
                "Title",
                TempTranslationsProvider.Get("OptionsControlsView.Title"),
                Styles.TitleSilver,
                null,
                new SX(132),
                parent,
                zindex: 4f + Label.AddZIndexDebugValue(0.1f),
                width: new SX(750),
                strokeSize: new SX(5.28f),
                position: new SPoint(13, (float) titleY),
                textAnchor: TextAnchor2.RenderedMiddleLeft,
                alignment: TextAlignment2.Left,
                overflowX: TextOverflowX.ScaledThenHidden,
                padding: 13);
        }

        public OptionsControlsView(Action requestClose, PauseViewModel.ControlsType model)
        {
            this.requestClose = requestClose;
            this.model = model;
        }

        public void AnimateIn(Action onComplete)
        {
            // Saving the token here is what lets AnimateOut fade it. Calling AnimateOut first
            // would find it null.
            fadeToken = Fade.GoModal(0, 0.4f, 0.5f);
            sheet.Display(null);
            sheet.UpdateTicker(TickerUnity.Display);
            // Moves from the parked -YScreen.height to 0 in 0.4 s with ease-out, then runs
            // onComplete.
            instance.MoveTo(y: 0, time: 0.4f, easeType: iTween.EaseType.easeOutQuad, onComplete: onComplete);
        }

        public void AnimateOut(Action onComplete)
        {
            fadeToken.FadeOutAndDispose();
            // Leaves toward +YScreen.height, the opposite side from its entry, easing in over 0.4
            // s.
            instance.MoveTo(y: YScreen.height, time: 0.4f, easeType: iTween.EaseType.easeInQuad, onComplete: onComplete);
        }

        public void Dispose()
        {
            // Frees the two retained materials together with the token, sheet, panel and group.
            backgroundMaterial.DisposeIfNotNull();
            fadeToken.DisposeIfNotNull();
            pauseForegroundMaterial.DisposeIfNotNull();
            sheet.DisposeIfNotNull();
            panel.DisposeIfNotNull();
            instance.DisposeIfNotNull();
        }

        public void LoadResources(Action onComplete)
        {
            instance = new OverlayGroup("OptionsControlsView");
            // Retained for the sheet built below and released in Dispose.
            pauseForegroundMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Atlases.PauseScreenForegroundAtlas)
                .Retain();
            panel = CreatePanel(instance, requestClose);
            CreateTitle(panel);
            // The sheet starts at 84 or 72 per SwitchAR, 12 lower than the audio overlay's 72 or
            // 60, which leaves room for this view's title placement.
            var overlayY = Resolution.SwitchAR(84, 72);
            sheet = SL.Get<IScreenFactory>().TempWidgets.CreateControlsSheet(panel, pauseForegroundMaterial,
                new SPoint(72, overlayY), model, true);
            // The sheet is prepared here but only shown by AnimateIn's Display call.
            sheet.Prepare(null);
            // Puts the group one screen height off to start. AnimateIn brings it to 0.
            instance.Y = -YScreen.height;

            DisplayBackgroundTexture();

            // onComplete runs synchronously once every widget exists.
            onComplete();
        }

        private void DisplayBackgroundTexture()
        {
            // The graphic below is sized from this texture, so swapping ControlsBG for an image of
            // another size needs no code change.
            backgroundMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Natives.Options.ControlsBG).Retain();
            var material = backgroundMaterial.Material;
            Graphic.Create(
                    material,
                    material.mainTexture
                        .GetSize(),
                    UnityLayers.OrthoGui,
                    "Background",
                    new SPoint(8, 22),
                    parent: panel);
        }
    }
}
