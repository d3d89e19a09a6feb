/*
 * Holds a rating and a reduction value, and builds a new AutoBallV3 from them each time GetBall is
 * called.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class AutoWalkInBallV2 : WalkInBall
    {
        private readonly float overallRating;
        private readonly float? nerfApplied;

        public AutoWalkInBallV2(float overallRating, float? ratingApplied = null)
        {
            this.overallRating = overallRating;
            // A missing ratingApplied counts as 0 before the Lerp.
            nerfApplied = (ratingApplied ?? 0f).Lerp(0f, 0.5f);
        }

        public Ball GetBall()
        {
            return new AutoBallV3(overallRating, nerfApplied);
        }        
    }
}
