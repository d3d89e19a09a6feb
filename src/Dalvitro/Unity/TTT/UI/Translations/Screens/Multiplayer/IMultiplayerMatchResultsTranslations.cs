
/*
 * LocalText labels for the multiplayer match results: how the match ended (aborted,
 * disqualification, forfeit, won by default, winner), reward lines such as good sport, level
 * bonus, lucky dip and total, a New tag, and Quit and Rematch.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer {
    //Key (MultiplayerMatchResults) 
    //Maps To       (I18N/MultiplayerMatchResults)
    public interface IMultiplayerMatchResultsTranslations {
        LocalText Aborted { get; }
        LocalText Disqualification { get; }
        LocalText Forfeit { get; }
        LocalText GoodSport { get;}
        LocalText LevelBonus { get;}
        LocalText LuckyDip { get;}
        LocalText New { get;}
        LocalText Quit { get;}
        LocalText Rematch { get;}
        LocalText Title { get;}
        LocalText Total { get;}
        LocalText Winner { get; }
        LocalText WonByDefault { get; }
        
    }
}
