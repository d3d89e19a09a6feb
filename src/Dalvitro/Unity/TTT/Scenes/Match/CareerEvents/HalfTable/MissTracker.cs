/*
 * Detects missed shots. A bat hit starts a wait for a target hit. If the next bat hit, foul or
 * far-side bounce arrives first, onMiss is raised once. HitTarget ends the wait without a miss,
 * and a foul or far-side bounce ends it after the check.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public class MissTracker
    {
        private readonly System.Action onMiss;
        private bool waitingToHitTarget;

        public MissTracker( System.Action onMiss )
        {
            this.onMiss = onMiss;
        }

        public void BatHitBall()
        {
            IsMiss();
            waitingToHitTarget = true;
        }

        public void Foul()
        {
            IsMiss();
            waitingToHitTarget = false;
        }

        public void HitFarSide()
        {
            IsMiss();
            waitingToHitTarget = false;
        }

        public void HitTarget()
        {
            waitingToHitTarget = false;
        }

        private void IsMiss()
        {
            if ( waitingToHitTarget )
            {
                onMiss();
            }
        }
    }
}
