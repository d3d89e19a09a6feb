
/*
 * LocalText title and body for the legacy dialog.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget 
{
    ///<summary>Maps to (I18N/LegacyDialog)</summary>
    public interface ILegacyDialogTranslations 
    {
        LocalText Body { get; }
        LocalText Title { get; }
    }
}
