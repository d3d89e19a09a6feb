/*
 * Builds, animates and tears down the audio options screen. Initialize must run first: it creates
 * the view, the atlas material, a panel whose close button calls the constructor's callback, the
 * title, the audio settings cell and a background, then sets the view's X to
 * -OptionsLayout.SlideDistance. Show starts a screen fade, binds the cell to SoundEffects.Play and
 * tweens the view with ease-out. Hide fades toward 0 and tweens toward OptionsLayout.SlideDistance
 * with ease-in. Dispose releases what Initialize and Show stored.
 */
using System;
using Dalvitro.Unity.TTT.Serializer;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OptionsAudioDirector : OptionsScreenDirector, IDisposable
    {
        /// <summary>
        /// Passed to the audio cell in Initialize and not read anywhere else here.
        /// </summary>
        private readonly OptionsSerializers.AudioSerializer m_Settings;
        /// <summary>
        /// Called by the close button's click handler, which CreatePanel attaches.
        /// </summary>
        private readonly Action m_OnClose;
        private UiView m_View;
        private UiPanel m_Panel;
        private MaterialHandle m_Atlas;
        private OptionsAudioCell m_Cell;
        /// <summary>
        /// Created in Show rather than Initialize, so Hide depends on Show having run first.
        /// </summary>
        private ScreenFade.Fader m_Fade;
        private MaterialHandle m_Background;

        public OptionsAudioDirector(Action a, OptionsSerializers.AudioSerializer c)
        {
            m_OnClose = a;
            m_Settings = c;
        }

        /*+------------------------------------------------------------------------------------------------------+*/

        private static UiPanel CreatePanel(UiNode parent, Action onClose)
        {
            // The panel's material is also what the close button below draws with.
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
            // Attached once at build time, so the callback has to be set before Initialize; the
            // constructor does this.
            close.OnClick(onClose);
            return panel;
        }

        private static void CreateTitle(UiNode parent)
        {
            UiLabel.Create(
                "Title",
                "audio",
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
            // Each Show replaces m_Fade with a new fader, and Hide fades that same instance.
            m_Fade = ScreenFade.Start(0f, 0.4f, 0.5f, null, 0f, null, null);
            // Binding happens on every Show, so the cell plays its sounds through
            // SoundEffects.Play.
            m_Cell.Bind(SoundEffects.Play);
            // The caller's callback a is passed to MoveTo with the tween settings and is not
            // called directly here.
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
            // Uses the fader that Show stored; before any Show, m_Fade is still unset.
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
            // The background and fade are released first, then the atlas and cell, and the panel
            // and view last.
            DisposeUtility.Dispose(m_Background);
            DisposeUtility.Dispose(m_Fade);
            DisposeUtility.Dispose(m_Atlas);
            DisposeUtility.Dispose(m_Cell);
            DisposeUtility.Dispose(m_Panel);
            DisposeUtility.Dispose(m_View);
        }

        /// <summary>
        /// a is called synchronously once everything is built, so the caller continues with a
        /// complete screen.
        /// </summary>
        public void Initialize(Action a)
        {
            m_View = new UiView(
                "OptionsAudioView",
                null,
                ScreenPoint.ToPoint(new ScreenPoint(0f, 0f)),
                null,
                null,
                0f
            );
            m_Atlas = new MaterialBuilder(Assets.Shaders.Transparent, Assets.Textures.Ui.OptionsAtlas, null).Create();
            // The panel has to exist before the title, cell and background, because all three are
            // attached to it.
            m_Panel = CreatePanel(m_View, m_OnClose);
            CreateTitle(m_Panel);
            // Platform.Choose supplies the cell's vertical grid offset, either 72 or 60.
            var height = Platform.Choose(72, 60);
            m_Cell = new OptionsAudioCell(m_Panel, m_Atlas, GridPoint.ToPoint(new GridPoint(72f, height)), m_Settings);
            // Starts at the negative slide distance, the opposite sign of the value Hide tweens
            // toward.
            m_View.PositionX = -OptionsLayout.SlideDistance;
            // Runs after m_Panel is assigned because the background sprite is parented to the
            // panel.
            CreateBackground();
            a();
        }

        private void CreateBackground()
        {
            m_Background = new MaterialBuilder(
                Assets.Shaders.Transparent,
                Assets.Textures.Options.Backgrounds.Audio,
                null
            ).Create();
            var material = m_Background.Material;
            // The sprite takes its size from the texture, so a different background image resizes
            // it without code changes.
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
