
/*
 * LocalText titles for each knockout round, from group stage and round one through round two,
 * quarter-final and semi to final; the horizontal and vertical variants both inherit them.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget 
{
    ///<summary>Maps to (I18N/Knockout)</summary>
    public interface IKnockoutTranslations 
    {
        LocalText SemiTitle { get;  }
        LocalText QuarterFinalTitle { get; }
        LocalText Round2Title { get; }
        LocalText Round1Title { get; }
        LocalText GroupStageTitle { get; }
        LocalText FinalTitle { get; }
    }
}
