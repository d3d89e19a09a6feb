/*
 * Builds the pause screen's audio sheet, made of three panels with sliders for music, ambient and
 * ball volume. Each slider starts from the pause view model's AudioType and writes back to it. The
 * constructor only stores dependencies. OnPrepare creates the sheet, panels and sliders, and
 * OnDispose tears them down, so the widgets exist only between those two calls.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Scenes.Match.Views.Pause;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using Dalvitro.Unity.Widgets;
using VM=Dalvitro.Unity.TTT.Scenes.Match.ViewModels.PauseViewModel;

namespace Dalvitro.Unity.TTT.UI.Widget.Sheets {
    public class AudioSheetView : BaseSheetView {
        readonly IMaterialis materialis;
        readonly VM.AudioType model;
        readonly IInstance parent;
        readonly Point position;
        readonly IAudioSheetTranslations translation;
        Panel ambientPanel;
        Slider ambientSlider;
        Panel ballPanel;
        Slider ballSlider;
        Panel musicPanel;
        Slider musicSlider;

        public AudioSheetView(
            IInstance parent,
            IMaterialis materialis,
            Point position,
            VM.AudioType model,
            IAudioSheetTranslations translation) {
            this.parent = parent;
            this.materialis = materialis;
            this.position = position;
            this.model = model;
            this.translation = translation;
        }

        /// <summary>
        /// Hands the translated ticker text to the caller's callback rather than setting it
        /// directly.
        /// </summary>
        public override void UpdateTicker(Action<string> updateTicker) {
            updateTicker(translation.Ticker.Text);
        }

        protected override void OnDispose() {
            // Sliders are disposed before the panels that hold them. The sheet they all sit on
            // goes last.
            ambientSlider.DisposeIfNotNull();
            ballSlider.DisposeIfNotNull();
            musicSlider.DisposeIfNotNull();
            ambientPanel.DisposeIfNotNull();
            ballPanel.DisposeIfNotNull();
            musicPanel.DisposeIfNotNull();
            // The materialis passed in is released here, so this view owns it once constructed.
            materialis.ReleaseIfNotNull();
            sheet.DisposeIfNotNull();
        }

        protected override void OnPrepare() {
            sheet = CreateSheet(parent, "AudioSheet", position);

            // offsetX is the step added to the base offset of 34 for each panel. With 100, the
            // panels get offsets 34, 134 and 234.
            var offsetX = Resolution.SwitchAR(100, 110);
            var offsetY = 34;

            // Panels alternate red, black, red.
            musicPanel = CreateRedPanel(sheet, materialis, "MusicPanel", offsetY,
                PauseScreenForegroundAtlas.IconMusic, translation.Music.Text);
            ambientPanel = CreateBlackPanel(sheet, materialis, "AmbientPanel",
                offsetY + offsetX,
                PauseScreenForegroundAtlas.IconAmbient, translation.Ambient.Text);
            ballPanel = CreateRedPanel(sheet, materialis, "BallPanel",
                offsetY + offsetX * 2,
                PauseScreenForegroundAtlas.IconBall, translation.Ball.Text);

            // Each slider spans 0 to 10 and starts at the model's current value. Sliders attach to
            // their panels, so the panels must be created first.
            musicSlider = AddSlider(musicPanel, materialis, 0, 10, model.Music);
            ambientSlider = AddSlider(ambientPanel, materialis, 0, 10,
                model.Ambient);
            ballSlider = AddSlider(ballPanel, materialis, 0, 10, model.Ball);

            // Every slider change is written straight back to the matching model property.
            musicSlider.Changed += v => { model.Music = v; };
            ambientSlider.Changed += v => { model.Ambient = v; };
            ballSlider.Changed += v => { model.Ball = v; };
        }
    }
}
