/*
 * Groups overlays under one positioned container whose size is stored, not measured from its
 * children, and defaults to 0x0. It is placed on the OrthoGui layer unless another layer is given.
 * ZOrder is another name for the instance's Z coordinate. Disposing the group disposes its
 * children before the group itself.
 */
using JetBrains.Annotations;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Ui.Orthographic
{
    public class OverlayGroup : Instance, IOverlay
    {
        public OverlayGroup([CanBeNull] string name, Size? size = null, Point? position = null, [CanBeNull] IInstance parent = null, Layer layer = null, float zOrder = 0)
        {
            GameObject = new GameObject(name);
            var positon = position ?? Point.zero;
            Size = size ?? new Size(0, 0);
            Layer = layer ?? UnityLayers.OrthoGui;
            // The parent is attached before LocalPosition is set, so the position and zOrder are
            // relative to that parent.
            Parent = parent;
            LocalPosition = new Vector3(positon.x, positon.y, zOrder);
        }

        public Size Size { get; set; }

        public float ZOrder
        {
            get
            {
                return Z;
            }

            set
            {
                Z = value;
            }
        }

        protected override void OnDispose()
        {
            DisposeOfChildren();
            base.OnDispose();
        }
    }
}
