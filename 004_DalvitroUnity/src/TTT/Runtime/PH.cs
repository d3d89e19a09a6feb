using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Maps an anchor to the offset applied to a unit quad. Example: EB gives (-0.5, -0.5), which
    /// centres the quad on the origin.
    /// </summary>
    public static class PH {
        public static Vector2 AB(YM a) {
            switch(a) {
            case YM.AB:
                return new Vector2(0f, 0f);
            case YM.BB:
                return new Vector2(-0.5f, 0f);
            case YM.CB:
                return new Vector2(-1f, 0f);
            case YM.DB:
                return new Vector2(0f, -0.5f);
            case YM.EB:
                return new Vector2(-0.5f, -0.5f);
            case YM.FB:
                return new Vector2(-1f, -0.5f);
            case YM.GB:
                return new Vector2(0f, -1f);
            case YM.HB:
                return new Vector2(-0.5f, -1f);
            case YM.IB:
                return new Vector2(-1f, -1f);
            // Unknown values fall back to no offset, like AB.
            default:
                return Vector2.zero;
            }
        }
    }
}
