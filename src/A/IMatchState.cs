using Dalvitro.Unity.TTT.Runtime;

namespace A;

/// <summary>
/// A match state with 31 notifications; P1WinsMatch and P2WinsMatch take a VCD value and
/// P2FailedToServe takes an NAB value.
/// </summary>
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

    void P1WinsMatch(VCD value);

    void P1WinsPoint();

    void P2CallsTimeOut();

    void P2FailedToServe(NAB value);

    void P2Forfeits();

    void P2HitBall();

    void P2Serving();

    void P2ToServe();

    void P2WinsGame();

    void P2WinsMatch(VCD value);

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
