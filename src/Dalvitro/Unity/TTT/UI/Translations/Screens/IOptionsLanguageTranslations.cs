
/*
 * LocalText getters for the language options: a title and an Apply label for the page, plus a
 * title and a body for its dialogue.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    //Key (IOptionsLanguageTranslatable) 
    //Maps To (I18N/IOptionsLanguageTranslatable)
    public interface IOptionsLanguageTranslations {
        LocalText LanguageDialogueTitle { get; }
        LocalText LanguageDialogueBody { get; }
        LocalText Title { get; }
        LocalText Apply { get; }
    }
}
