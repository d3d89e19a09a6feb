/*
 * Takes the point computed by an inner DKC and nudges its x and z back toward the bounds that
 * boundsProvider returns, fetched anew on each call, leaving y unchanged. YCB only wraps the
 * Bounds that provider returns, with a private setter.
 */
using System;
using System.Linq;
using Lanrimex.Unity.Core;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class XCB : WCB
    {
        public XCB(Single distance, Func<YCB> boundsProvider)
        {
            this.pushDistance = distance;

            this.boundsProvider = boundsProvider;

            this.inner = new DKC();
        }

        public Vector3 DB(Single amount, ZJC context, Single factor)
        {
            Vector3 v = this.inner.DB(amount, context, factor);

            Bounds bs = this.boundsProvider().BB;

            Single minX = bs.min.x;

            Single maxX = bs.max.x;

            Single minZ = bs.min.z;

            Single maxZ = bs.max.z;

            Single cx = v.x;

            Single cz = v.z;

            // An out-of-range coordinate moves inward by at most pushDistance, stopping 0.15
            // inside the edge and never past the center: with minX 0, center 5 and cx -1, a push
            // of 0.5 gives min(0.15, -0.5, 5) = -0.5, while a push of 2 gives 0.15.
            if (cx < minX)
            {
                cx = Mathf.Min(minX + 0.15f, cx + this.pushDistance, bs.center.x);
            }
            else if (cx > maxX)
            {
                cx = Mathf.Max(maxX - 0.15f, cx - this.pushDistance, bs.center.x);
            }
            if (cz < minZ)
            {
                cz = Mathf.Min(minZ + 0.15f, cz + this.pushDistance, bs.center.z);
            }
            else if (cz > maxZ)
            {
                cz = Mathf.Max(maxZ - 0.15f, cz - this.pushDistance, bs.center.z);
            }

            return new Vector3(cx, v.y, cz);
        }

        private readonly Single pushDistance;

        private readonly Func<YCB> boundsProvider;

        private readonly DKC inner;
    }

    public struct YCB
    {
        private Bounds bounds;

        public YCB(Bounds value)
        {
            // Zero-initialises the struct so its field is assigned before the property setter is
            // used.
            this = new YCB();

            this.BB = value;
        }

        public Bounds BB
        {
            get { return this.bounds; }
            private set { this.bounds = value; }
        }
    }
}
