/*
 * LocalText getters for the privacy policy prompt: a title, a body, and Review and Accept choices;
 * implementers must supply all four.
 */
using Dalvitro.Unity.TTT.UI.Translations;
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (IInGameSettingsTranslatable) 
    //Maps To (I18N/IInGameSettingsTranslatable)
    public interface IPrivacyPolicyTranslations
    {
        LocalText Title { get; }
        LocalText Body { get; }
        LocalText Review { get; }
        LocalText Accept { get; }
    }
}
