/*
 * Provides the audio tab of the in-game menu. CreateHeader builds a clickable header sprite with
 * two overlapping title labels: a silver one for the selected state and a blue one for the
 * unselected state. CreateBody builds a sheet from the screen factory that starts hidden. Enable
 * and Disable switch the header sprite between AudioOn and AudioOff, swap which label is visible,
 * and show or hide the sheet. Both Create methods must run before Enable, Disable or UpdateTicker,
 * which use the fields they set.
 */
using System;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Interfaces.Ui;
using Dalvitro.Unity.TTT.Scenes.Match.ViewModels;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.UI.InGameMenu;
using Dalvitro.Unity.TTT.UI.Translations.Screens.Widget;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.UI.Pause
{
    public class AudioTab : IInGameMenuTab
    {
        /// <summary>
        /// Added to the sheet's base y of 120, so the body can be placed lower or higher; it
        /// defaults to 0.
        /// </summary>
        readonly float bodyYOffset;
        readonly PauseViewModel.AudioType model;
        readonly Action onHeaderClick;
        readonly IAudioSheetTranslations translations;
        Graphic header;
        ISheet sheet;
        Label titleOn, titleOff;

        public AudioTab(PauseViewModel.AudioType model
            , Action onHeaderClick
            , IAudioSheetTranslations translations
            , float bodyYOffset = 0f)
        {
            this.model = model;
            this.onHeaderClick = onHeaderClick;
            this.translations = translations;
            this.bodyYOffset = bodyYOffset;
        }

        public void CreateBody(IInstance parent, IMaterialis materialis)
        {
            sheet = SL
                .Get<IScreenFactory>()
                .TempWidgets
                .CreateAudioSheet(parent
                    , materialis
                    , new Point((SX)100f, (SY)120f + bodyYOffset)
                    , model);
            // The sheet is prepared and displayed once, then disabled at once, so the body stays
            // hidden until the menu enables this tab.
            sheet.PrepareAndDisplay();
            sheet.Disable();
        }

        public void CreateHeader(IInstance parent, IMaterialis material, Point position)
        {
            header = Graphic.Create(
                material.Material
                , PauseScreenForegroundAtlas.AudioOff
                , name: "Audio"
                , position: position + (Point)new SPoint(20, 11)
                , zOrder: 2
                , parent:parent);

            // Both labels share text, size and position and differ only in style; after
            // CreateHeader, Enable and Disable keep exactly one of them enabled.
            titleOn = Label.Create(
                translations.Title.Text
                , translations.Title.Text
                , Styles.TitleSilver
                , fontSize: (SX)52f
                , parent: parent
                , position: position + (Point)new SPoint(30 * 3, 10 + 30)
                , zindex: 2 + Label.AddZIndexDebugValue(0.1f)
                , width: (SX)170f
                , textAnchor: TextAnchor2.TopLeft
                , alignment: TextAlignment2.Left
                , overflowX: TextOverflowX.Scaled
                , padding: 52 / 4.5f
                , strokeSize: (SX)3.12f);

            titleOff = Label.Create(
                translations.Title.Text
                , translations.Title.Text
                , Styles.TitleBlue
                , fontSize: (SX)52f
                , parent: parent
                , position: position + (Point)new SPoint(30 * 3, 10 + 30)
                , zindex: 2 + Label.AddZIndexDebugValue(0.1f)
                , width: (SX)170f
                , textAnchor: TextAnchor2.TopLeft
                , alignment: TextAlignment2.Left
                , overflowX: TextOverflowX.Scaled
                , padding: 52 / 4.5f
                , strokeSize: (SX)3.12f);

            // Leaves the blue label visible, so the header starts in the unselected look that
            // matches the AudioOff sprite.
            titleOn.Disable();

            // All three header pieces get the same callback, so clicking the sprite or either
            // label has one effect.
            header
                .MakeClickable(onHeaderClick);

            titleOn
                .MakeClickable(onHeaderClick);

            titleOff
                .MakeClickable(onHeaderClick);
        }

        public void Disable()
        {
            header.Sprite = PauseScreenForegroundAtlas.AudioOff;
            titleOn.Disable();
            titleOff.Enable();
            sheet.Disable();
        }

        /// <summary>
        /// The audio body needs no work when the menu is shown.
        /// </summary>
        public void Displayed()
        {
        }

        public void Dispose()
        {
            sheet.DisposeIfNotNull();
        }

        public void Enable()
        {
            header.Sprite = PauseScreenForegroundAtlas.AudioOn;
            titleOn.Enable();
            titleOff.Disable();
            sheet.Enable();
        }

        public void UpdateTicker()
        {
            sheet.UpdateTicker(TickerUnity.Display);
        }
    }
}
