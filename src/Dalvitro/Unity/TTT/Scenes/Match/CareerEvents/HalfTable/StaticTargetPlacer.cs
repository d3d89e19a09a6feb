/*
 * Places a target that never expires: it stays put until hit, then animates out and fades in at a
 * new random position.
 */
using System;
using Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable.Targets;

namespace Dalvitro.Unity.TTT.Scenes.Match.CareerEvents.HalfTable
{
    public class StaticTargetPlacer : TargetPlacer
    {
        public StaticTargetPlacer(Target target, Point min, Point max, Func<Circle, bool> validatePos)
            : base(target, min, max, validatePos)
        {
        }

        protected override void OnHit()
        {
            target.AnimateOutForHit(FadeIn);
        }
    }
}
