
namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer {
    //Key (LocalMatchMakingCard) 
    //Maps To (I18N/LocalMatchMakingCard)
    public interface IMatchMakingCardTranslations {
        /// <summary>
        /// Card labels for choosing an opponent and while one is being searched for.
        /// </summary>
        LocalText Select { get; }
        LocalText Searching { get; }
    }

}
