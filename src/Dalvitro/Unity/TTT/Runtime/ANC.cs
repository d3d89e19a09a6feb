/*
 * Builds one Material lazily by passing XQ.WQ.FP.SD and XQ.BP.BB to YL.GS, then keeps it in a
 * static field so later reads return the same instance.
 */
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public static class ANC
    {
        private static Material cachedMaterial;

        public static Material BB
        {
            get
            {
                // The null check is the only guard, so the first read pays the build cost and
                // every later read reuses the cached object.
                if (cachedMaterial != null)
                {
                    return cachedMaterial;
                }

                var image = XQ.WQ.FP.SD;
                return cachedMaterial = YL.GS(
                    image,
                    XQ.BP.BB
                );
            }
        }
    }
}
