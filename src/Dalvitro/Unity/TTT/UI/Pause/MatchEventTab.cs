/*
 * Builds and toggles the match-event page of the pause menu, with the same header and body pattern
 * as the controls tab. Its sheet comes from the service locator rather than being constructed
 * here. The sheet receives two callbacks that each take a continuation: one clears the pause
 * screen and one brings it back. PauseView wires these to PausePresenter, which slides the whole
 * overlay out and back in. CreateHeader and CreateBody must run before Enable, Disable or
 * UpdateTicker.
 */
namespace Dalvitro.Unity.TTT.UI.Pause
{
    using System;
    using Dalvitro.Unity.Extensions;
    using Extensions;
    using Models;
    using Dalvitro.Unity.TTT.Widgets;
    using Services;
    using Dalvitro.Unity.Services;
    using Ui.Orthographic;
    using Widgets;
    using Atlases;
    using Dalvitro.Unity.TTT.Atlases;
    using Scenes.MainMenu.Widgets;
    using Translations.Screens.Widget;
    using Widgets;
    using InGameMenu;
    using Interfaces.Ui;

    public class MatchEventTab : IInGameMenuTab
    {
        readonly Action onHeaderClick;
        /// <summary>
        /// Called with a continuation; PauseView wires it to PausePresenter.RequestClearScreen,
        /// which slides the pause overlay off screen and runs the continuation when the slide ends.
        /// </summary>
        readonly Action<Action> requestClearScreen;
        /// <summary>
        /// Wired to PausePresenter.RequestRestoreScreen, which reselects the remembered tab and
        /// redisplays the overlay before running the continuation.
        /// </summary>
        readonly Action<Action> requestRestoreScreen;
        readonly IEventSheetTranslations translations;
        Graphic header;
        ISheet sheet;
        Label titleOff;
        Label titleOn;
        readonly MatchDetails matchDetails;

        public MatchEventTab(IEventSheetTranslations translations, MatchDetails matchDetails, Action<Action> requestClearScreen, Action<Action> requestRestoreScreen, Action onHeaderClick)
        {
            this.onHeaderClick = onHeaderClick;
            this.translations = translations;
            this.matchDetails = matchDetails;
            this.requestClearScreen = requestClearScreen;
            this.requestRestoreScreen = requestRestoreScreen;
        }

        public void CreateBody(Dalvitro.Unity.Widgets.IInstance parent, Dalvitro.Unity.Widgets.IMaterialis material)
        {
            // The sheet is made by the IScreenFactory registered in SL and placed at (60, 116)
            // inside parent, together with the match details and both screen callbacks.
            sheet = SL.Get<IScreenFactory>().TempWidgets.CreateEventSheet(parent, (Point)new SPoint(60, 116), matchDetails, requestClearScreen, requestRestoreScreen);
            sheet.PrepareAndDisplay();
            // Shown once to prepare it, then hidden until Enable selects this tab.
            sheet.Disable();
        }

        public void CreateHeader(Dalvitro.Unity.Widgets.IInstance parent, Dalvitro.Unity.Widgets.IMaterialis material, Point position)
        {
            header = Graphic.Create(material.Material,
                                                        PauseScreenForegroundAtlas.EventsOff,
                                                        name:"Event",
                                                        position:position + (Point)new SPoint(20, 11),
                                                        parent:parent);
            // Labels are 185 wide, 5 less than in the controls tab; otherwise the layout matches
            // it, with the header sprite at +(20, 11) and the titles at +(90, 40).
            titleOn = Label.Create(translations.Title.Text, translations.Title.Text, Styles.TitleSilver, width:(SX)185f, parent:parent, position:position + (Point)new SPoint(90, 40), zindex:2 + Label.AddZIndexDebugValue());
            titleOff = Label.Create(translations.Title.Text, translations.Title.Text, Styles.TitleBlue, width:(SX)185f, parent:parent, position:position + (Point)new SPoint(90, 40), zindex:2 + Label.AddZIndexDebugValue());
            // Only the blue label starts visible, matching the unselected sprite the header is
            // created with.
            titleOn.Disable();

            // Every header part forwards to the same callback, so a click anywhere on the header
            // requests this tab.
            header.MakeClickable(onHeaderClick);
            titleOn.MakeClickable(onHeaderClick);
            titleOff.MakeClickable(onHeaderClick);
        }

        public void Disable()
        {
            header.Sprite = PauseScreenForegroundAtlas.EventsOff;
            titleOn.Disable();
            titleOff.Enable();
            sheet.Disable();
        }

        public void Displayed()
        {
        }

        public void Dispose()
        {
            sheet.DisposeIfNotNull();
        }

        /// <summary>
        /// Gives the header its selected sprite, swaps the title labels and shows the event sheet.
        /// </summary>
        public void Enable()
        {
            header.Sprite = PauseScreenForegroundAtlas.EventOn;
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
