/*
 * LocalText text for the multiplayer game results: a title, a score label, and one label each for
 * the best-of-one, best-of-three and best-of-five formats.
 */
using Dalvitro.Unity.TTT.UI.Translations;

namespace Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer 
{
    ///<summary>Maps to (I18N/GameResults)</summary>
    public interface IGameResultsTranslations 
    {
        LocalText Score { get; }
        LocalText Title { get; }
        LocalText BestOfOne { get; }
        LocalText BestOfThree { get; } 
        LocalText BestOfFive { get; }
    }
}
