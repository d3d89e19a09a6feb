/*
 * Disqualification result label: the constructor copies the Disqualification text from the
 * translations and fixes the font size at 90.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using Translations.Screens.Multiplayer;
    
    public class DisqualificationEventSpecificResult : EventSpecificResultFactory
    {
        public DisqualificationEventSpecificResult(IMultiplayerMatchResultsTranslations translations)
        {
            Text     = translations.Disqualification.Text;
            FontSize = 90;
        }
    }
}
