/*
 * Defines the human player's states for the half-table event as a chain: wait for the umpire's
 * call to serve, prepare and serve, optionally via a toss, then alternate between returning the
 * ball and waiting for the umpire's verdict. Each state names the actions to take and the event
 * that leads on, with ThePointIsOver as the fallback. From ThePointIsOver the player stops
 * following and hitting the ball and waits for the next call to serve.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human;
    using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;

    public class HalfTableHumanBehaviour : HumanBehaviour
    {
        public override void Load()
        {
            When( YouAreWaitingForTheMatchToStart ).WhenThe<UmpireSaysServeWhenReady>( YouHaveBeenToldToServe );

            // A BallIsHit event here skips TheBallIsTossed, so both tossed and untossed serves
            // reach TheBallIsHit.
            When( YouHaveBeenToldToServe )
                .YouMust( useTheServiceShot ).And( prepareToServeTheBall ).AndIfThe<BallIsTossed>( TheBallIsTossed ).OrIfThe<BallIsHit>( TheBallIsHit ).Otherwise( ThePointIsOver );

            When( TheBallIsTossed )
                .YouMust( useTheTossedServiceShot ).AndIfThe<BallIsHit>( TheBallIsHit ).Otherwise( ThePointIsOver );

            When( TheBallIsHit )
                .YouMust( serveTheBall ).AndIfThe<UmpireSaysItsInPlay>( YouAreWaitingToHitTheBall ).Otherwise( ThePointIsOver );

            When( YouAreWaitingToHitTheBall )
                .YouMust( useTheReturnShot ).And( followTheBall ).AndIfThe<BallIsHit>( YouAreWaitingForTheUmpiresVerdict ).Otherwise( ThePointIsOver );

            // After a return the player takes no action until the umpire rules;
            // UmpireSaysItsInPlay loops back to returning.
            When( YouAreWaitingForTheUmpiresVerdict )
                .IfThe<UmpireSaysItsInPlay>( YouAreWaitingToHitTheBall ).Otherwise( ThePointIsOver );

            When( ThePointIsOver )
                .YouMust( stopFollowingTheBall ) .And( dontHitTheBallAnymore ) .AndWhenThe<UmpireSaysServeWhenReady>( YouHaveBeenToldToServe );
        }
    }
}
