/*
 * Builds the event-specific part of a results screen. Disqualification, forfeit and won-by-default
 * results take translations. Match results take each player's games and mini-game results take
 * each player's score.
 */
#region

using Dalvitro.Unity.TTT.UI.Translations.Screens.Multiplayer;

#endregion

namespace Dalvitro.Unity.TTT.UI.Multiplayer.MatchResults
{
    public interface IEventSpecificResultFactory
    {
        /// <summary>
        /// Every Create method returns the concrete EventSpecificResultFactory type rather than an
        /// interface.
        /// </summary>
        EventSpecificResultFactory CreateDisqualification(IMultiplayerMatchResultsTranslations translations);
        EventSpecificResultFactory CreateForfeit(IMultiplayerMatchResultsTranslations translations);
        EventSpecificResultFactory CreateMatch(int p1Games, int p2Games);
        EventSpecificResultFactory CreateMiniGame(int p1Score, int p2Score);
        EventSpecificResultFactory CreateWonByDefault(IMultiplayerMatchResultsTranslations translations);
    }
}
