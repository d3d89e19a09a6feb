/*
 * Maps a value and a ZJC to a point. EB intersects the line through two LK.IB points with the
 * plane z = 0.146 and takes y from GK.WB. GB then passes y to GK.EB, and shifts any x beyond ±2.5
 * by 3 toward zero before passing it to GK.CB or GK.FB.
 */
using UnityEngine;
using Lanrimex.Unity.Core.Service;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KFC : WCB
    {
        private static Vector3 EB(float a, ZJC b)
        {
            var d = LK.IB(b.LB, 0f);
            var e = LK.IB(b.JB, 0f);
            var f = e.x - d.x;
            var g = e.z - d.z;
            // For example, d (0,_,0) and e (2,_,1) give slope 0.5 and x = 0 + 0.146/0.5 = 0.292.
            // If f is 0, h is infinite and x stays d.x.
            var h = g / f;
            var i = 0.146f - d.z;
            var j = i / h;
            var k = d.x + j;
            float l = GK.WB(a, 2.004f, 6.5f);
            return new Vector3(k, l, 0.146f);
        }

        private static Vector3 GB(Vector3 a)
        {
            var b = a.x;
            var d = a.y;
            d = GK.EB(d, 3.1039999f, 5.5f);
            if (b < -2.5f)
            {
                b = GK.CB(b + 3f, -2.25f);
            }
            else
            {
                if (b > 2.5f)
                {
                    b = GK.FB(b - 3f, 2.25f);
                }
            }

            return new Vector3(b, d, a.z);
        }

        public Vector3 DB(float a, ZJC b, float d)
        {
            var e = EB(a, b);
            return GB(e);
        }
    }
}
