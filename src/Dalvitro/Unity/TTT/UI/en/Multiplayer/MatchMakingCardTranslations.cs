/*
 * Supplies English text for the matchmaking card's searching state and its select prompt.
 */
using Dalvitro.Unity.TTT.UI.Translations;
namespace Dalvitro.Unity.TTT.UI.en.Multiplayer
{
    using Translations = Dalvitro.Unity.TTT.Translations;

    /// <summary>
    /// The interface name is qualified because Screens.Multiplayer is not imported in this file.
    /// </summary>
    public class MatchMakingCardTranslations : UI.Translations.Screens.Multiplayer.IMatchMakingCardTranslations
    {
        public LocalText Searching => new LocalText(Translations.Text.Searching_EL);
        public LocalText Select => new LocalText(Translations.Text.MatchMakingCard_Select);
    }
}
