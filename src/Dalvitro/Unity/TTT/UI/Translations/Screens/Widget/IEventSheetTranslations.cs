
/*
 * LocalText labels for the event sheet: a title, match format lines, armed-with, skill and stamina
 * stats, a P1-versus-P2 good-luck line, quick tips and Next.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget 
{
    ///<summary>Maps to (I18N/EventSheet)</summary>
    public interface IEventSheetTranslations 
    {
        LocalText ArmedWith { get; }
        LocalText BestOf { get; }
        LocalText InAFirstToMatch { get; }
        LocalText Next { get; }
        LocalText P1VsP2GoodLuck { get; }
        LocalText QuickTips { get; }
        LocalText SingleSet { get; }
        LocalText Skill { get; }
        LocalText Stamina { get; }
        LocalText Title { get; } 
    }
}
