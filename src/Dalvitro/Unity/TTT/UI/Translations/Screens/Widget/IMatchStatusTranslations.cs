
/*
 * LocalText title and subtitle pairs for match status banners covering let, sudden death, tie
 * break, receiving and serving, plus a single Go label with no subtitle.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Widget {
    //Key (MatchStatusTranslatable) 
    //Maps To (I18N/MatchStatusTranslatable)
    public interface IMatchStatusTranslations {
        LocalText Go { get; }
        LocalText LetSubtitle { get; }
        LocalText LetTitle { get; }
        LocalText SuddenDeathSubtitle { get; }
        LocalText SuddenDeathTitle { get; }
        LocalText TieBreakSubtitle { get; }
        LocalText TieBreakTitle { get; }
        LocalText YouReceiveSubtitle { get; }
        LocalText YouReceiveTitle { get; }
        LocalText YourServeSubtitle { get; }
        LocalText YourServeTitle { get; }
    }
}
