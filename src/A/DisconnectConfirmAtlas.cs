/*
 * Supplies two regions of one atlas: a 305 by 457 picture at the origin and a 119 by 119 icon at x
 * 307.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;

    public static class DisconnectConfirmAtlas
    {
        public static SpriteRegion Icon
        {
            get
            {
                // Each read of the property builds a new region.
                return SpriteRegion.Create(ScaledX.BB(307f), ScaledY.BB(0f), ScaledX.BB(119f), ScaledY.BB(119f), false);
            }
        }
        public static SpriteRegion Picture
        {
            get
            {
                return SpriteRegion.Create(ScaledX.BB(0f), ScaledY.BB(0f), ScaledX.BB(305f), ScaledY.BB(457f), false);
            }
        }
    }
}
