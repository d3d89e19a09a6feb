/*
 * Wraps an instantiated prefab as a positioned overlay. The constructor spawns the prefab's
 * GameObject and sets its parent. It places it at a point with zOrder as local z, halves its
 * scale, puts the root and its active children on one layer and gives their MeshRenderers the
 * supplied material. Create only calls the constructor.
 */
using UnityEngine;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.Ui.Orthographic
{
    public class CompoundGraphic : Instance, IOverlay
    {
        public static CompoundGraphic Create(
                string name,
                IPrefab prefab,
                IMaterialis materialis,
                IInstance parent = null,
                Point? position = null,
                Layer layer = null,
                float zOrder = 0
                )
        {
            return new CompoundGraphic(name, prefab, materialis, parent, position, layer, zOrder);
        }

        public CompoundGraphic(
                string name,
                IPrefab prefab,
                IMaterialis materialis,
                IInstance parent = null,
                Point? position = null,
                Layer layer = null,
                float zOrder = 0
                )
        {
            GameObject = prefab
                    .Instantiate(null, null, null, null, null, null, null, false)
                    .GameObject;

            // A null position places the graphic at Point.zero, and a null layer falls back to
            // UnityLayers.OrthoGui.
            var pos = position ?? Point.zero;

            Name = name;
            Layer = layer ?? UnityLayers.OrthoGui; 
            Parent = parent;
            LocalPosition = new Vector3(pos.x, pos.y, zOrder);
            LocalScale = new Vector3((SX)0.5f, (SX)0.5f, (SX)0.5f);

            // This loop runs after Layer is assigned because it copies that layer onto the root
            // and its active descendants.
            foreach (var child in GameObject.GetComponentsInChildren<Transform>())
            {
                child.gameObject.layer = (int)Layer;
            }

            Material = materialis;
        }

        public IMaterialis Material
        {
            set
            {
                // The property is set-only: renderers added after this assignment keep their own
                // material.
                foreach (var mesh in GameObject.GetComponentsInChildren<MeshRenderer>())
                {
                    mesh.material = value.Material;
                }
            }
        }

        public Size Size { get; private set; }

        public float ZOrder
        {
            get { return Z; }
            set { Z = value; }
        }
    }
}
