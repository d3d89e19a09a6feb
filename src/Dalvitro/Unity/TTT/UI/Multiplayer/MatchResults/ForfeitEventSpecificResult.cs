/*
 * Forfeit result label: the text comes from the translations' Forfeit entry, and the font size is
 * fixed at 80.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using Translations.Screens.Multiplayer;
    
    public class ForfeitEventSpecificResult : EventSpecificResultFactory
    {
        public ForfeitEventSpecificResult(IMultiplayerMatchResultsTranslations translations)
        {
            Text     = translations.Forfeit.Text;
            FontSize = 80;
        }
    }
}
