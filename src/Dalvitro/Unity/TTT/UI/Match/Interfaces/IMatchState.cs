/*
 * Lists every event a match state must handle: Enter and Leave, serves and hits for each player,
 * point, game and match outcomes, time-out and forfeit requests, and connection failure. The
 * interface has no default bodies, so each implementing state must supply all members. A member
 * added here has to be handled in every state.
 */
namespace Dalvitro.Unity.TTT.UI.Match.Interfaces
{
    public interface IMatchState
    {
        void ConnectionFailed();
        void Enter();
        void EnvironmentReady();
        void ForfeitConfirmed();
        void GamePoint();
        void Leave();
        void LetServe();
        void MatchPoint();
        void P1HitBall();
        void P1Serving();
        void P1ToServe();
        void P1WinsGame();
        /// <summary>
        /// Each match-winning event carries the final ISimpleScoreCard, while the point and game
        /// events carry no data.
        /// </summary>
        void P1WinsMatch(Scenes.Match.Models.ISimpleScoreCard scoreCard);
        void P1WinsPoint();
        void P2CallsTimeOut();
        void P2FailedToServe(Models.Multiplayer.Warnings warning);
        void P2Forfeits();
        void P2HitBall();
        void P2Serving();
        void P2ToServe();
        void P2WinsGame();
        void P2WinsMatch(Scenes.Match.Models.ISimpleScoreCard scoreCard);
        void P2WinsPoint();
        void PointComplete();
        void ReplayPoint();
        void RequestForfeit();
        void RequestResumeFromTimeOut();
        void RequestTimeOut();
        void ServeWhenReady();
        void SuddenDeath();
        void TieBreak();
    }
}
