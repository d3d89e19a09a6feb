/*
 * Decides, for each ball, whether a ball returned by the bat first reached the zone or first
 * struck something else, and fires the hit or miss callback once for that ball. A ball counts only
 * after BatHitBall has recorded its id. Whichever of ZoneHitByBall or BallHitSomethingBad arrives
 * first wins, and from then on the other is ignored for that ball.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.AccuracyZones
{
    public class ZoneHitTracker
    {
        /// <summary>
        /// Ids are kept as strings of the ball's Id value, and the lists only grow, so an id stays
        /// recorded for the tracker's lifetime.
        /// </summary>
        private readonly IList<string> idsHitByBat;
        private readonly IList<string> idsThatHitZone;
        private readonly IList<string> idsThatMissed;
        private readonly Action<UnityEngine.Vector3> onHit;
        private readonly Action onMiss;


        public ZoneHitTracker(Action<UnityEngine.Vector3> onHit, Action onMiss)
        {
            this.onHit = onHit;
            this.onMiss = onMiss;

            idsHitByBat = new List<string>();
            idsThatHitZone = new List<string>();
            idsThatMissed = new List<string>();
        }


        public void BallHitSomethingBad(IBall ball)
        {
            // Balls that no longer exist or have no id are ignored.
            if (ball == null || !ball.StillExists || !ball.Id.HasValue) return;

            var id = ball.Id.Value.ToString();

            // A ball that strikes something bad before any bat contact is ignored. After bat
            // contact, its first bad strike calls onMiss once, and any later zone contact for that
            // ball is ignored.
            if (!idsHitByBat.Contains(id)) return;
            if (idsThatHitZone.Contains(id)) return;
            if (idsThatMissed.Contains(id)) return;

            idsThatMissed.Add(id);
            onMiss();
        }

        public void BatHitBall(IBall ball)
        {
            if (ball == null || !ball.StillExists || !ball.Id.HasValue) return;

            var id = ball.Id.Value.ToString();

            // Repeated bat contacts record the id only once.
            if (idsHitByBat.Contains(id)) return;

            idsHitByBat.Add(id);
        }

        public void ZoneHitByBall(IBall ball)
        {
            if (ball == null || !ball.StillExists || !ball.Id.HasValue) return;

            var id = ball.Id.Value.ToString();

            if (!idsHitByBat.Contains(id)) return;
            if (idsThatMissed.Contains(id)) return;
            if (idsThatHitZone.Contains(id)) return;

            idsThatHitZone.Add(id);
            // Passes on the ball's position at the moment of zone contact.
            onHit(ball.Position);
        }
    }
}
