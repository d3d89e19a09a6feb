/*
 * LocalText title and content for the unlicensed-message screen.
 */
using Dalvitro.Unity.TTT.UI.Translations;
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (IUnlicensedTranslatable) 
    //Maps To (I18N/IUnlicensedTranslatable)  
    public interface IUnlicensedMessageScreenTranslations
    {
        LocalText Title { get; }
        LocalText Content { get; }
    }
}
