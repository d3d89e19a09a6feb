/*
 * Moves the bat by how far the touch travels rather than by where it lands. Start records the
 * screen gap between the touch and the bat so the bat does not jump, and each Move applies that
 * gap through the base raycast and bounds. When the bat is held at a screen edge or a Z limit, the
 * matching part of the gap is measured again, so reversing the finger moves the bat at once.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanRelativeBatPositioner : HumanBatPositioner
    {
        public HumanRelativeBatPositioner(IBat bat, HumanBatPositionerInputPlane plane) : base(bat, plane)
        {
            ((IBat) bat).Enable(0f);
        }

        public override void HideBat()
        {
            ((IBat) bat).Disable(0f);
        }

        public override void Move(Vector3 hitPoint)
        {
            var newPos = base.GetNewPosition(hitPoint);
            base.MoveBatToConstrainedPosition(newPos);
            ResetOffsetIfBatIsAtTheBoundary(hitPoint, newPos);
        }

        public override void ShowBat()
        {
            ((IBat) bat).Enable(0f);
        }

        public override void Start(Vector3 hitPoint)
        {
            var bp = camera.WorldToScreenPoint(((IBat) bat).Position);
            offset = hitPoint - bp;
            Move(hitPoint);
        }

        public override void Stop()
        {
        }

        private void ResetOffsetIfBatIsAtTheBoundary(Vector3 hitPoint, Vector3 newPos)
        {
            // newPos is the unadjusted raycast point, so a mismatch with the bat's X means the
            // edge correction or MoveTo changed x.
            var xIsAtBoundary = newPos.x != ((IBat) bat).X;
            var zIsAtBoundary = !newPos.z.Between(Zmin, Zmax);
            if (!xIsAtBoundary && !zIsAtBoundary)
            {
                return;
            }

            var bp = camera.WorldToScreenPoint(((IBat)bat).Position);
            if (xIsAtBoundary)
            {
                // Re-basing the gap on the bat's current screen position drops the travel that
                // went past the edge.
                offset = offset.SetX((hitPoint - bp).x);
            }

            if (zIsAtBoundary)
            {
                offset = offset.SetY((hitPoint - bp).y);
            }
        }
    }
}
