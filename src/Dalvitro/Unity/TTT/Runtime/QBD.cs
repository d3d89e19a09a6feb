/*
 * BB accepts a point only if y is at least 2.498 and GK.BB accepts its x and z for one of two
 * zones. The zones lie on opposite x and z sides of the origin.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QBD : DZC
    {
        public QBD()
        {
        }

        protected override bool BB(float x, float y, float z)
        {
            bool inLeftZone = GK.BB(x, -2f, -0.6f) && GK.BB(z, 2.65f, 4.5f);
            bool inRightZone = GK.BB(x, 0.6f, 2f) && GK.BB(z, -4.5f, -2.65f);

            // Height is checked only for points inside a zone. Any point outside both zones is
            // rejected at any height.
            bool highEnough = y >= 2.498f;

            if (inLeftZone || inRightZone)
            {
                return highEnough;
            }

            return false;
        }
    }
}
