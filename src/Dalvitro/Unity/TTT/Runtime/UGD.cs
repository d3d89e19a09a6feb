/*
 * Derives a bat angle from bat.VL and bat.FM and hands it to KK.SB: the larger of a height angle
 * and a side angle is rescaled for speeds above 3.5, then mirrored to 360 minus itself when bat.EM
 * is non-negative.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class UGD : SDD
    {
        public UGD() {}

        protected override void IC(PKD bat)
        {
            // The JC check runs before the null check, so a null bat is ignored rather than
            // rejected while JC is true.
            if (JC)
            {
                return;
            }

            if (bat == null)
            {
                throw new ArgumentNullException("bat");
            }

            float heightAngle = HeightAngle(bat.VL);
            float sideAngle = SideAngle(bat.VL);
            float angle = Mathf.Max(heightAngle, sideAngle);
            ApplySpeed(bat.FM, ref angle);

            if (bat.EM >= 0)
            {
                angle = 360 - angle;
            }

            KK.SB(bat, angle);
        }

        private void ApplySpeed(float speed, ref float angle)
        {
            if (speed > 3.5f)
            {
                // Above 3.5 the angle becomes angle * speed / 14.4; e.g. 40 at speed 7.2 gives 20,
                // while speeds up to 3.5 leave it unchanged.
                angle = angle / 1.8f / 8f;
                angle = angle * speed;
            }
        }

        private float HeightAngle(Vector3 position)
        {
            bool nearTable = Mathf.Abs(position.z) < 4.796f;
            bool low = position.y < 3.42f;
            bool below = nearTable && low;
            if (below == false)
            {
                return 0;
            }

            // Only positions with |z| under 4.796 and y under 3.42 reach this point; e.g. y 3.16
            // drops 0.26, giving 0.26 / 0.52 * 80 = 40.
            float drop = 3.42f - position.y;
            return drop / .52f * 80;
        }

        private float SideAngle(Vector3 position)
        {
            return GK.CB(GK.AB(90 * (position.x / 1.5f)), 90);
        }
    }
}
