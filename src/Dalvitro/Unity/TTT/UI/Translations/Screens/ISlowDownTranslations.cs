/*
 * LocalText title plus national and international binder texts for the slow-down screen.
 */
using Dalvitro.Unity.TTT.UI.Translations;
namespace Dalvitro.Unity.TTT.UI.Translations.Screens
{
    //Key (SimSlowDownTranslatable) 
    //Maps To       (I18N/SimSlowDownTranslatable)
    public interface ISlowDownTranslations
    {
        LocalText Title { get; }
        LocalText NationalBinder { get; }
        LocalText InternationalBinder { get; }
    }
}
