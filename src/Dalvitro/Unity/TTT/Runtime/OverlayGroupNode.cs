/*
 * Builds a named GameObject, fills in zero size, the OrthoGui layer and the origin when those
 * arguments are missing, puts zOrder into the depth of its local position, and disposes its
 * children before the base node's cleanup.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// An empty overlay node that only holds and positions children; its size is the one given.
    /// </summary>
    public class OverlayGroupNode : SceneNode, IOverlayNode
    {
        public OverlayGroupNode(string name, Dimensions? size = null, Point2D? position = null, ISceneNode parent = null, NodeLayer layer = null, float zOrder = 0f)
        {
            GameObject = new GameObject(name);
            Point2D at = position ?? Point2D.Zero;
            Size = size ?? new Dimensions(0f, 0f);
            Layer = layer ?? NodeLayers.OrthoGui;
            Parent = parent;
            // The zOrder becomes the local Z, so position (10, 20) with zOrder 2 gives (10, 20,
            // 2).
            LocalPosition = new Vector3(at.X, at.Y, zOrder);
        }

        public Dimensions Size { get; set; }

        public float ZOrder
        {
            get { return Z; }
            set { Z = value; }
        }

        protected override void OnDispose()
        {
            // Children are disposed before the base cleanup runs.
            DisposeOfChildren();
            base.OnDispose();
        }
    }
}
