/*
 * Drives the bat from a touch point shifted by a fixed horizontal screen offset. Start enables the
 * bat and moves it, each Move recomputes the offset before the base raycast and bounds, Stop and
 * HideBat disable the bat, and ShowBat does nothing.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanAbsoluteBatPositioner : HumanBatPositioner
    {
        private float offsetValue;

        public HumanAbsoluteBatPositioner(IBat bat, HumanBatPositionerInputPlane plane) : base(bat, plane)
        {
            offset = Vector3.zero;
        }

        public override float Offset
        {
            set
            {
                // An Offset of 0.1 stores -20, so the ray is cast 20 pixels to the right of the
                // touch.
                offsetValue = value * -200f;
                offset = new Vector3(offsetValue, 0);
            }
        }


        public override void HideBat()
        {
            ((IBat) bat).Disable(0f);
        }

        public override void Move(Vector3 hitPoint)
        {
            var s = camera.WorldToScreenPoint(new Vector3(((IBat) bat).X, ((IBat) bat).Y, 2));
            var batDiff = hitPoint.y - s.y;
            offset = new Vector3(offsetValue, 0);
            // When the touch is above the bat's screen height, the y offset equals that gap, so
            // the ray is cast at the bat's own screen height.
            if (batDiff > 0)
            {
                offset = offset.SetY(batDiff);
            }

            var newPos = base.GetNewPosition(hitPoint);
            base.MoveBatToConstrainedPosition(newPos);
        }

        public override void ShowBat()
        {
        }

        public override void Start(Vector3 hitPoint)
        {
            ((IBat) bat).Enable(0f);
            Move(hitPoint);
        }

        public override void Stop()
        {
            ((IBat) bat).Disable(0f);
        }
    }
}
