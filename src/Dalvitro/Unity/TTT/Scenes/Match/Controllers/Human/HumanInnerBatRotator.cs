/*
 * Sets the inner bat's local pitch from its local x. There is no tilt within 2 units of centre;
 * beyond that the angle is -15 times the Floor of the excess. The angle is mirrored as 360 minus
 * itself when the bat is on the positive-Z side, and the constructor applies it once.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanInnerBatRotator
    {
        private readonly IBat bat;
        private readonly IInstance innerBat;

        public HumanInnerBatRotator(IBat bat)
        {
            this.bat = bat;
            innerBat = bat.Inner;
            Move();
        }

        public void Move()
        {
            var x = innerBat.X.Abs();

            var angle = (Mathf.Max(x, 2f) - 2f).Floor() * -15;

            if (bat.Z > 0)
            {
                angle = 360 - angle;
            }

            innerBat.LocalRotation = new Vector3(angle, 180, 0).ToQuaternion();
        }

        public void Start()
        {
            Move();
        }
    }
}
