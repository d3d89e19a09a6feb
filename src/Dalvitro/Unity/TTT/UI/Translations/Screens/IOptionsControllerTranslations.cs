
/*
 * LocalText getters for the options screen, covering the tailoring prompt, the Restore label and
 * the language-change prompt.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    //Key (IOptionsTranslatables) 
    //Maps To (I18N/IOptionsTranslatables)
    public interface IOptionsControllerTranslations {
        LocalText TailorTheGameToSuitYou { get; }
        LocalText Restore { get; }
        LocalText ChangeTheGameLanguage { get; }
    }
}
