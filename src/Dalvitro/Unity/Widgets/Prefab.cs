/*
 * Clones the held GameObject into a new PrefabInstance, then places it. Without a parent, position
 * and rotation apply in world space. With a parent, the instance is attached first and the same
 * values apply as local ones. Alpha and scale are applied afterwards, only when given.
 */
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    /// <summary>
    /// An asset retrieved from a collection.
    /// </summary>
    public class Prefab : IPrefab
    {
        private readonly GameObject gameObject;

        public Prefab(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public IInstance Instantiate(
            Vector3? position = null,
            Quaternion? rotation = null,
            float? alpha = null,
            Layer layer = null,
            string name = null,
            IInstance parent = null,
            Vector3? scale = null,
            bool childrenOnSameLayer = false)
        {
            PrefabInstance instance = new PrefabInstance((GameObject)GameObject.Instantiate(gameObject), name, layer, childrenOnSameLayer);

            if (parent == null)
            {
                // A missing position places the clone at the world origin.
                instance.Position = position ?? Vector3.zero;

                if (rotation != null)
                {
                    instance.Rotation = rotation.Value;
                }
            }
            else
            {
                // Parent must be set before LocalPosition so the local values are relative to the
                // parent's transform; the setter also adds the instance to the parent's children.
                instance.Parent = parent;

                instance.LocalPosition = position ?? Vector3.zero;

                if (rotation != null)
                {
                    instance.LocalRotation = rotation.Value;
                }
            }

            if (alpha != null)
            {
                instance.SetAlpha(alpha.Value, false);
            }

            if (scale != null)
            {
                instance.LocalScale = scale.Value;
            }

            return instance;
        }
    }
}
