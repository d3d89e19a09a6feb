/*
 * Defines the computer's serving state machine. When told to serve, it selects a shot and runs to
 * position, serves once PositionIsReached arrives, then waits on the umpire. A good service hands
 * off to rallying, and a bad service or a completed point goes to ThePointIsOver; from there,
 * ServeWhenReady serves again and OpponentIsServing hands off to receiving. After a let, the next
 * ServeWhenReady restarts at YouHaveBeenToldToServe.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Cpu
{
    public class CpuServingBehaviour : CpuBehaviour
    {
        public override void Load()
        {
            When(YouHaveBeenToldToServe).YouMust(SelectAServiceShot).And(RunToYourServingPosition).AndWhenThe<PositionIsReached>(YouServe);
            When(YouServe).YouMust(ServeTheBall).AndIfThe<BallIsHit>(YouAreWaitingForTheUmpiresVerdict).Otherwise(ThePointIsOver);
            When(YouAreWaitingForTheUmpiresVerdict).IfThe<UmpireSaysGoodService>(YourServeWasGood).OrIfThe<UmpireSaysBadService>(ThePointIsOver).OrIfThe<UmpireSaysLetService>(ItsALetService).OrIfThe<UmpireSaysPointComplete>(ThePointIsOver);
            When(YourServeWasGood).YouMust(switchToRallyingBehaviour);
            When(ThePointIsOver).YouMust(IgnoreAnyBallMovements).AndIfThe<UmpireSaysServeWhenReady>(YouHaveBeenToldToServe).OrIfThe<OpponentIsServing>(YourOpponentIsServing);
            When(ItsALetService).YouMust(IgnoreAnyBallMovements).AndWhenThe<UmpireSaysServeWhenReady>(YouHaveBeenToldToServe);
            When(YourOpponentIsServing).YouMust(switchToReceivingServiceBehaviour);
        }
    }
}
