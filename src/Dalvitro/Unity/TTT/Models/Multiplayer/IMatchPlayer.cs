/*
 * Adds match state to a multiplayer participant: a score card, the time-outs left as a byte, and a
 * call to record a time-out.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public interface IMatchPlayer : IMultiPlayer
    {
        bool HasTimeOutsRemaining { get; }
        IMatchScoreCardPlayer ScoreCard { get; }
        byte TimeOutsRemaining { get; }

        void CalledTimeOut();
    }
}
