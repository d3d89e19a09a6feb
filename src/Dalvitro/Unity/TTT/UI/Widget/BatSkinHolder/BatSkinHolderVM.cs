/*
 * Holds two fixed placement presets for a bat-skin holder, one for the skin selector and one for
 * the profile. Each preset sets a position, Euler angles converted to a quaternion, a size and a
 * Unity layer.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.TTT.UI.Widget.BatSkinHolder {
    public class BatSkinHolderVM {
        public Vector3 Position { get; private set; }
        public Quaternion Rotation { get; private set; }
        public Size Size { get; private set; }
        public Layer UnityLayer { get; private set; }

        public static BatSkinHolderVM CreateForBatSkinSelector(
            Layer unityLayer = null) {
            var vm = new BatSkinHolderVM {
                Position = new Vector3(0.509f, -0.431f, 1.714f),
                Rotation = new Vector3(0.245f, 325.514f, 358.238f).ToQuaternion(),
                Size = new SSize(215, 265),
                UnityLayer = unityLayer ?? UnityLayers.Custom3
            };
            return vm;
        }

        public static BatSkinHolderVM CreateForProfile(
            Layer unityLayer = null) {
            var vm = new BatSkinHolderVM {
                Position = new Vector3(0.309f, -0.431f, 1.535f),
                Rotation = new Vector3(0.245f, 30.176f, 358.238f).ToQuaternion(),
                Size = new SSize(247, 305),
                UnityLayer = unityLayer ?? UnityLayers.Custom4
            };
            return vm;
        }
    }
}
