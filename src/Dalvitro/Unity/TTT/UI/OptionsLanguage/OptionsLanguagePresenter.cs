/*
 * Drives the language options screen. Closing runs the preparation callback first, then animates
 * the view out, and returns to the parent menu only when that animation completes. Confirming a
 * new language stores it in the profile and switches the text language. If the TrebuchetMs font
 * cannot render the player name, the name is reset to the configured default. Input is then
 * disabled and the main menu reloads with options direct access set.
 */
using System;
using static Dalvitro.Unity.Context;
using Dalvitro.Unity.TTT.Analytics;
using static Dalvitro.Unity.TTT.Assets;
using static Dalvitro.Unity.TTT.Data.Settings;
using Dalvitro.Unity.TTT.EntryPoints;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers;
using Dalvitro.Unity.TTT.Translations;

namespace Dalvitro.Unity.TTT.UI.OptionsLanguage
{
    public class OptionsLanguagePresenter : Presenter<IOptionsLanguagePresentable>
    {
        private readonly Action prepareToReturnToParentMenu;
        private readonly Action returnToParentMenu;
        private readonly string selectedLang;

        public static void TrackScreen()
        {
            Track.Screen("Options - Language");
        }

        public OptionsLanguagePresenter(string selectedLang, Action prepareToReturnToParentMenu,
            Action returnToParentMenu) : base(true)
        {
            this.selectedLang = selectedLang;
            this.prepareToReturnToParentMenu = prepareToReturnToParentMenu;
            this.returnToParentMenu = returnToParentMenu;
        }

        public void OnRequestedClose()
        {
            prepareToReturnToParentMenu();

            // AutoDisposeIfRequired and the return callback wait for the out-animation to finish,
            // so the parent menu comes back only after this view has left the screen.
            View.AnimateOut(() =>
            {
                AutoDisposeIfRequired();
                returnToParentMenu();
            });
        }

        public void RequestApplyConfirmed(string lang)
        {
            // Choosing the language already in use does nothing: input stays enabled and the main
            // menu is not reloaded.
            if (lang == selectedLang) return;

            // Input stays off from here, since the level switch below replaces the scene and
            // nothing here turns it back on.
            Input.Disable();

            Data.Settings.Profile.Language = lang;
            Text.SetLanguage(lang);

            // The name is checked after the language change and before the reload, so the reloaded
            // menu never shows a name the font cannot draw.
            if (!Fonts.TrebuchetMs.CanRender(Data.Settings.Profile.Name))
            {
                M.LogWarning("Cannot render player name [{0}]. Resetting name to default: [{1}]",
                    Data.Settings.Profile.Name, Config.DefaultName);
                Data.Settings.Profile.Name = Config.DefaultName;
            }

            // The accessor is assigned before the level switch so the newly loaded main menu can
            // pick it up.
            MainMenuEntryPointBase.DirectAccessor = new OptionsDirectAccess();
            SwitchLevel.To(Levels.MainMenu);
        }

        public void RequestUpdateFlag(FlagVM flagVM)
        {
            View.UpdateSelectedFlag(flagVM);
        }
    }
}
