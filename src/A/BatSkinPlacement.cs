/*
 * Supplies two fixed placements for a bat skin, a small and a large form. Each has a position, a
 * rotation built from angles, a screen size converted from a design size, and a layer the caller
 * may override.
 */
using Dalvitro.Unity.TTT.Runtime;

using UnityEngine;

namespace A
{
    public sealed class BatSkinPlacement
    {
        public static BatSkinPlacement CreateSmall(NodeLayer layer = null)
        {
            var placement = new BatSkinPlacement();
            placement.Position = new Vector3(0.509f, -0.431f, 1.714f);
            // The y angle 325.514 equals -34.486, so the small form turns the opposite way to the
            // large form's 30.176.
            placement.Rotation = VectorHelpers.ToQuaternion(new Vector3(0.245f, 325.514f, 358.238f));
            // Sizes are given in design units and converted; the large form uses 247 by 305
            // against 215 by 265 here.
            placement.Size = DesignSize.ToScreen(new DesignSize(215f, 265f));
            // Without a layer the small form uses NodeLayers.Custom3 and the large form uses NodeLayers.Custom4.
            placement.Layer = layer ?? NodeLayers.Custom3;
            return placement;
        }

        public static BatSkinPlacement CreateLarge(NodeLayer layer = null)
        {
            var placement = new BatSkinPlacement();
            placement.Position = new Vector3(0.309f, -0.431f, 1.535f);
            placement.Rotation = VectorHelpers.ToQuaternion(new Vector3(0.245f, 30.176f, 358.238f));
            placement.Size = DesignSize.ToScreen(new DesignSize(247f, 305f));
            placement.Layer = layer ?? NodeLayers.Custom4;
            return placement;
        }

        public Vector3 Position { get; private set; }
        public Quaternion Rotation { get; private set; }
        public Dimensions Size { get; private set; }
        public NodeLayer Layer { get; private set; }
    }
}
