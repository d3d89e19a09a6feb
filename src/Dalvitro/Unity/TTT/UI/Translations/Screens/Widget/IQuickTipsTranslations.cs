/*
 * LocalText title and eight numbered tips, Tip0 to Tip7, for the quick tips panel; a caller
 * cycling through the tips has indices 0 through 7.
 */
using Dalvitro.Unity.TTT.UI.Translations;

namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget 
{
    ///<summary>Maps to (I18N/QuickTips)</summary>
    public interface IQuickTipsTranslations 
    {
        LocalText Title { get; }
        LocalText Tip0 { get; }
        LocalText Tip1 { get; }
        LocalText Tip2 { get; }
        LocalText Tip3 { get; } 
        LocalText Tip4 { get; }
        LocalText Tip5 { get; }
        LocalText Tip6 { get; }
        LocalText Tip7 { get; }
    }
}
