/*
 * Tilts the bat around Z from its position on each Move. The tilt is the larger of two angles: a
 * grip-dependent one that grows with distance from the centre line, and one that grows as the bat
 * drops low over the table. The result is mirrored when x is at or above zero.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
    public class HumanBatRotator
    {
        private readonly IBat bat;

        public HumanBatRotator(IBat bat)
        {
            this.bat = bat;
        }

        public void Move()
        {
            var lowOverTableZRotation = GetLowOverTableZRotation(bat.Position);

            var standardXCorrelatedZRotation = GetStandardXCorrelatedZRotation(bat.Grip, bat.Position);

            var zRotation = Mathf.Max(lowOverTableZRotation, standardXCorrelatedZRotation);

            if (bat.X >= 0)
            {
                zRotation = 360 - zRotation;
            }

            bat.Rotation = new Vector3(0f, 0f, zRotation).ToQuaternion();
        }

        public void Start()
        {
            Move();
        }

        private float GetStandardXCorrelatedZRotation(BatGrip grip, Vector3 batPos)
        {
            // At x = 0.75 this is 45, or 135 for a penhold grip, so the overall result would be
            // 360 - 45 = 315 on the positive-x side.
            var standardXCorrelatedRotation = (Mathf.Abs(90 * (batPos.x / 1.5f))).Cap(90);
            if (grip == BatGrip.Penhold)
            {
                return 180 - standardXCorrelatedRotation;
            }

            return standardXCorrelatedRotation;
        }

        private float GetLowOverTableZRotation(Vector3 batPos)
        {
            var isAtInPlayZ = batPos.z.Abs() < 4.6f;
            var isAtInPlayY = batPos.y < 3.42f;
            if(!isAtInPlayZ || !isAtInPlayY)
            {
                return 0f;
            }

            // A bat at y = 3.16 over the table gives (3.42 - 3.16) / 0.52 * 80 = 40.
            return (3.42f - batPos.y) / 0.52f * 80;
        }
    }
}
