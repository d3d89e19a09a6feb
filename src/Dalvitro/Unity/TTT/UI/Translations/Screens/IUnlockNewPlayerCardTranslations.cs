
/*
 * LocalText text for unlocking a new player card: GetTitle chooses a title from the card number,
 * while ContinueText is fixed.
 */
namespace Dalvitro.Unity.TTT.UI.Translations.Screens {
    // Key (ChampionUnlocked) 
    // Maps To (UnlockNewPlayerCard/QuickGame/ChampionUnlocked)
    public interface IUnlockNewPlayerCardTranslations {
        LocalText GetTitle(int currentPlayerCard);
        LocalText ContinueText { get; }
    }
}
