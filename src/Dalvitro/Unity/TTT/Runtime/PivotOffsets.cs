/*
 * Maps a PivotPoint to the offset that is added to vertices laid out over the unit square, so that
 * the chosen point of the quad lands on the origin.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    public static class PivotOffsets {
        public static Vector2 Build(PivotPoint a) {
            switch(a) {
            case PivotPoint.AB:
                return new Vector2(0f, 0f);
            case PivotPoint.BB:
                return new Vector2(-0.5f, 0f);
            case PivotPoint.CB:
                return new Vector2(-1f, 0f);
            case PivotPoint.DB:
                return new Vector2(0f, -0.5f);
            case PivotPoint.EB:
                // Centres the quad: a unit quad then spans -0.5 to 0.5 on both axes.
                return new Vector2(-0.5f, -0.5f);
            case PivotPoint.FB:
                return new Vector2(-1f, -0.5f);
            case PivotPoint.GB:
                return new Vector2(0f, -1f);
            case PivotPoint.HB:
                return new Vector2(-0.5f, -1f);
            case PivotPoint.IB:
                return new Vector2(-1f, -1f);
            // Any other value gives no offset, the same as AB.
            default:
                return Vector2.zero;
            }
        }
    }
}
