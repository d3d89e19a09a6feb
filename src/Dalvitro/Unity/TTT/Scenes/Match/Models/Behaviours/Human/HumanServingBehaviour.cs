/*
 * Human serving machine. When told to serve, it uses the basic shot and prepares, then the player
 * either tosses first, which switches to the tossed shot, or hits straight away. BallIsHit fires
 * serveTheBall and waits for the umpire, and a good service hands off to rallying. After a bad
 * service or a completed point, completeYourServiceSteps runs; then ServeWhenReady serves again,
 * while OpponentIsServing reaches YourTurnServingIsOver and switches to receiving. After a let,
 * the next ServeWhenReady restarts serving.
 */
using Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Events;

namespace Dalvitro.Unity.TTT.Scenes.Match.Models.Behaviours.Human
{
    public class HumanServingBehaviour : HumanBehaviour
    {
        public override void Load()
        {
            When(YouHaveBeenToldToServe).YouMust(useTheServiceShot).And(prepareToServeTheBall).AndIfThe<BallIsTossed>(TheBallIsTossed).AndIfThe<BallIsHit>(TheBallIsHit).Otherwise(ThePointIsOver);
            When(TheBallIsTossed).YouMust(useTheTossedServiceShot).AndIfThe<BallIsHit>(TheBallIsHit).Otherwise(ThePointIsOver);
            When(TheBallIsHit).YouMust(serveTheBall).AndIfThe<UmpireSaysGoodService>(YourServeWasGood).OrIfThe<UmpireSaysBadService>(ThePointIsOver).OrIfThe<UmpireSaysLetService>(ItsALetService).OrIfThe<UmpireSaysPointComplete>(ThePointIsOver);
            When(YourServeWasGood).YouMust(switchToRallyingBehaviour);
            When(ThePointIsOver).YouMust(completeYourServiceSteps).AndIfThe<UmpireSaysServeWhenReady>(YouHaveBeenToldToServe).OrIfThe<OpponentIsServing>(YourTurnServingIsOver);
            When(ItsALetService).WhenThe<UmpireSaysServeWhenReady>(YouHaveBeenToldToServe);
            When(YourTurnServingIsOver).YouMust(switchToReceivingServiceBehaviour);
        }
    }
}
