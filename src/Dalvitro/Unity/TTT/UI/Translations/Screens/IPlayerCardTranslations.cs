
/*
 * LocalText text for the player card: level and rating titles, plus one body text per level, from
 * club through national, international and world champion to all-gold.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    //Key (IPlayerCardTranslatable) 
    //Maps To       (I18N/IPlayerCardTranslatable)
    public interface IPlayerCardTranslations {
        LocalText AllGoldLevelBody { get; }
        LocalText ClubLevelBody { get; }
        LocalText InternationalLevelBody { get; }
        LocalText LevelTitle { get; }
        LocalText NationalLevelBody { get; }
        LocalText RatingTitle { get; }
        LocalText WorldChampLevelBody { get; }
    }
}
