/*
 * Base type and factory for the match-result label shown on the results screen. Each Create method
 * builds a subclass whose constructor sets Text and FontSize. Callers read those two properties to
 * draw the label.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    using Dalvitro.Unity;
    using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;
    
    public class EventSpecificResultFactory : IEventSpecificResultFactory
    {
        /// <summary>
        /// Subclass constructors are the only places that assign these values. An instance of this
        /// base type itself keeps FontSize 0 and Text null.
        /// </summary>
        public int FontSize { get; protected set; }
        
        public string Text { get; protected set; }
        
        
        /// <summary>
        /// Each Create method is an instance method that returns a new subclass object, so nothing
        /// is cached or shared between calls. The subclasses inherit these methods too.
        /// </summary>
        public EventSpecificResultFactory CreateDisqualification(IMultiplayerMatchResultsTranslations translations)
        {
            return new DisqualificationEventSpecificResult(translations);
        }
        
        public EventSpecificResultFactory CreateForfeit(IMultiplayerMatchResultsTranslations translations)
        {
            return new ForfeitEventSpecificResult(translations);
        }
        
        public EventSpecificResultFactory CreateMatch(int p1Games, int p2Games)
        {
            return new MatchEventSpecificResult(p1Games, p2Games);
        }
        
        
        public EventSpecificResultFactory CreateMiniGame(int p1Score, int p2Score)
        {
            return new MiniGameEventSpecificResult(p1Score, p2Score);
        }
        
        public EventSpecificResultFactory CreateWonByDefault(IMultiplayerMatchResultsTranslations translations)
        {
            return new WonByDefaultEventSpecificResult(translations);
        }
    }
}
