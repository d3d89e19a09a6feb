
/*
 * LocalText lines for group-based knockout events: a championship point notice and three
 * group-stage exit messages named 2Of4, 3Of4 and 4Of4.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget {
    //Key (GroupBasedKnockoutEventTranslatable)
    //Maps To (I18N/GroupBasedKnockoutEventTranslatable)
    public interface IGroupBasedKnockoutEventTranslations {
        LocalText ChampionshipPoint { get; }
        LocalText GroupStageExit2Of4 { get; }
        LocalText GroupStageExit3Of4 { get; }
        LocalText GroupStageExit4Of4 { get; }
    }
}
