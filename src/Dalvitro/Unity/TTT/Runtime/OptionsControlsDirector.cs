/*
 * Builds, animates and tears down the controls options screen. Initialize has to be called first:
 * it creates the view, the atlas material, a panel whose close button runs the constructor's
 * callback, the "controls" title, the controls settings cell and a background sprite, and then
 * sets the view's X to -OptionsLayout.SlideDistance. Show starts a screen fade, binds the cell to
 * SoundEffects.Play and tweens the view in with ease-out. Hide fades back toward 0 and tweens
 * toward OptionsLayout.SlideDistance with ease-in. Dispose frees every stored resource.
 */
using System;
using UnityEngine;
using Dalvitro.Unity.TTT.Serializer;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OptionsControlsDirector : OptionsScreenDirector, IDisposable
    {
        /// <summary>
        /// Given only to the controls cell during Initialize.
        /// </summary>
        private readonly OptionsSerializers.ControlsSerializer m_Settings;
        /// <summary>
        /// Run when the close button built in CreatePanel is clicked.
        /// </summary>
        private readonly Action m_OnClose;
        private UiView m_View;
        private UiPanel m_Panel;
        private MaterialHandle m_Atlas;
        private OptionsControlsCell m_Cell;
        /// <summary>
        /// Set by Show, not Initialize, so Hide must follow a Show.
        /// </summary>
        private ScreenFade.Fader m_Fade;
        private MaterialHandle m_Background;

        public OptionsControlsDirector(Action y, OptionsSerializers.ControlsSerializer t)
        {
            m_OnClose = y;
            m_Settings = t;
        }

        /*+------------------------------------------------------------------------------------------------------+*/

        private static UiPanel CreatePanel(UiNode parent, Action onClose)
        {
            // The close button below reuses this panel's material.
            var panel = UiPanel.Create(
                GridPoint.ToPoint(new GridPoint(64f, 60f)),
                23,
                15,
                parent,
                "Panel",
                1f
            );
            var close = UiSprite.Create(
                panel.Material,
                GridSize.ToSize(new GridSize(68f, 68f)),
                SpriteMode.Simple,
                "CloseButton",
                GridPoint.ToPoint(new GridPoint(780f, -26f)),
                GridPoint.ToPoint(new GridPoint(0f, 60f)),
                null,
                false,
                2f,
                panel,
                1f,
                UiLayer.Default,
                1f
            );
            // The handler is wired once while the panel is built, which needs m_OnClose, so it is
            // set in the constructor.
            close.OnClick(onClose);
            return panel;
        }

        private static void CreateTitle(UiNode parent)
        {
            UiLabel.Create(
                "Title",
                "controls",
                Assets.Fonts.Ui.Title,
                GridPoint.ToPoint(new GridPoint(13f, -60f)),
                parent,
                3f,
                1f,
                UiLayer.Default
            );
        }

        public void Show(Action a)
        {
            // Each Show stores a new fader, and the next Hide fades that one.
            m_Fade = ScreenFade.Start(0f, 0.4f, 0.5f, null, 0f, null, null);
            // The cell is bound again on every Show, routing its sounds to SoundEffects.Play.
            m_Cell.Bind(SoundEffects.Play);
            // The tween receives the callback a; this method does not call it itself.
            m_View.MoveTo(
                null,
                iTween.EaseType.easeOutQuad,
                null,
                null,
                0.4f,
                null,
                Layout.Scale(Layout.Scale(0f)),
                null,
                iTween.LoopType.none,
                a,
                null
            );
        }

        public void Hide(Action a)
        {
            // m_Fade is only set by Show, so Hide depends on an earlier Show.
            m_Fade.FadeTo(0f, 0.4f);
            m_View.MoveTo(
                null,
                iTween.EaseType.easeInQuad,
                null,
                null,
                0.4f,
                null,
                OptionsLayout.SlideDistance,
                null,
                iTween.LoopType.none,
                a,
                null
            );
        }

        public void Dispose()
        {
            // Release order runs from the background and fade, through the atlas and cell, to the
            // panel and finally the view.
            DisposeUtility.Dispose(m_Background);
            DisposeUtility.Dispose(m_Fade);
            DisposeUtility.Dispose(m_Atlas);
            DisposeUtility.Dispose(m_Cell);
            DisposeUtility.Dispose(m_Panel);
            DisposeUtility.Dispose(m_View);
        }

        /// <summary>
        /// a is invoked directly at the end, after every part of the screen exists.
        /// </summary>
        public void Initialize(Action a)
        {
            m_View = new UiView(
                "OptionsControlsView",
                null,
                ScreenPoint.ToPoint(new ScreenPoint(0f, 0f)),
                null,
                null,
                0f
            );
            m_Atlas = new MaterialBuilder(Assets.Shaders.Transparent, Assets.Textures.Ui.OptionsAtlas, null).Create();
            // Built before the title, cell and background, which are all children of the panel.
            m_Panel = CreatePanel(m_View, m_OnClose);
            CreateTitle(m_Panel);
            // Vertical grid offset for the cell, chosen by Platform.Choose between 84 and 72.
            var height = Platform.Choose(84, 72);
            // Unlike the other constructor arguments, the trailing true is a literal passed
            // straight to OptionsControlsCell.
            m_Cell = new OptionsControlsCell(m_Panel, m_Atlas, GridPoint.ToPoint(new GridPoint(72f, height)), m_Settings, true);
            // The view starts at the negative of the distance Hide later tweens to.
            m_View.PositionX = -OptionsLayout.SlideDistance;
            // Needs m_Panel already assigned, since the background sprite is added to it.
            CreateBackground();
            a();
        }

        private void CreateBackground()
        {
            m_Background = new MaterialBuilder(
                Assets.Shaders.Transparent,
                Assets.Textures.Options.Backgrounds.Controls,
                null
            ).Create();
            var material = m_Background.Material;
            // The size comes from the background texture, so swapping the image resizes the
            // sprite.
            UiSprite.Create(
                material,
                TextureSize.Of(material.mainTexture),
                SpriteMode.Simple,
                "Background",
                GridPoint.ToPoint(new GridPoint(8f, 22f)),
                null,
                null,
                false,
                2f,
                m_Panel,
                1f,
                UiLayer.Default,
                1f
            );
        }
    }
}
