/*
 * Won-by-default result label: the text comes from the translations' WonByDefault entry, and the
 * font size is fixed at 40.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using Translations.Screens.Multiplayer;
    
    public class WonByDefaultEventSpecificResult : EventSpecificResultFactory
    {
        public WonByDefaultEventSpecificResult(IMultiplayerMatchResultsTranslations translations)
        {
            Text     = translations.WonByDefault.Text;
            FontSize = 40;
        }
    }
}
