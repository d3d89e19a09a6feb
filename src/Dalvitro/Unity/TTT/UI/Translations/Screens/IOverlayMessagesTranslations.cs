
/*
 * LocalText messages overlaid during play: change ends, game, match and replay point, win and
 * lose, and two prompts about serving.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    //Key (InField) 
    //Maps To (I18N/InField)
    public interface IOverlayMessagesTranslations {
        LocalText ChangeEnds { get; }
        LocalText GamePoint { get; }
        LocalText MatchPoint { get; }
        LocalText ReplayPoint { get; }
        LocalText WaitingForPlayerToServe { get; }
        LocalText YouWin { get; }
        LocalText YouLose { get; }
        LocalText YouNeedToServe { get; }
    }
}
