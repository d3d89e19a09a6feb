/*
 * How a match ended for a player; None is the zero default.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public enum MatchOutcomes
    {
        None,
        Disqualified,
        Forfeited,
        Lost,
        WonByDefault,
        Won,
        Aborted
    }
}
