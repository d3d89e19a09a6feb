/*
 * Static helpers on ISceneNode. The DB overloads assign a material to the MeshRenderer of the
 * node, or of a child found by transform path. HB and KB look children up by path, LB and PB pause
 * and resume InputSubscribers down the Children tree, NB and OB destroy a component, and QB sets
 * the layer. GB is the existence guard that the input, component and layer helpers check first, so
 * they return the node unchanged when it is null or gone.
 */
using System;
using Dalvitro.Unity.Behaviours;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Node helpers: materials, children by path, components, click handling and layers.
    /// </summary>
    public static class RK
    {
        /// <summary>
        /// Expects a MeshRenderer on the node's own object. The handle overloads forward their
        /// Material here.
        /// </summary>
        public static ISceneNode DB(ISceneNode node, UnityEngine.Material material)
        {
            node.GameObject.GetComponent<MeshRenderer>().material = material;
            return node;
        }

        public static ISceneNode DB(ISceneNode node, IMaterialHandle material)
        {
            return DB(node, material.Material);
        }

        /// <summary>
        /// A missing child is only reported, and the node is returned unchanged.
        /// </summary>
        public static ISceneNode DB(ISceneNode node, UnityEngine.Material material, string path)
        {
            // path is relative to the node and may go down several levels, such as "Body/Arm", as
            // Transform.Find allows.
            Transform child = node.GameObject.transform.Find(path);
            if (child == null)
            {
                UnityEngine.Debug.LogWarning(string.Format("Could not find child object of [{0}] at path [{1}]", node.Name, path));
                return node;
            }
            child.gameObject.GetComponent<MeshRenderer>().material = material;
            return node;
        }

        public static ISceneNode DB(ISceneNode node, IMaterialHandle material, string path)
        {
            return DB(node, material.Material, path);
        }

        public static bool GB(ISceneNode node)
        {
            return node != null && node.StillExists;
        }

        /// <summary>
        /// Throws when nothing stands at the path; KB checks first without throwing.
        /// </summary>
        public static ISceneNode HB(ISceneNode node, string path)
        {
            // Each call returns a new MN built from the child's game object.
            Transform child = node.GameObject.transform.Find(path);
            if (child == null)
            {
                throw new InvalidOperationException(string.Format("Could not find child object of [{0}] at path [{1}]", node.Name, path));
            }
            return new MN(child.gameObject);
        }

        public static bool KB(ISceneNode node, string path)
        {
            return node.GameObject.transform.Find(path) != null;
        }

        public static ISceneNode LB(ISceneNode node, bool includeChildren = true)
        {
            if (!GB(node))
            {
                return node;
            }
            if (includeChildren)
            {
                // The recursive calls use the default includeChildren of true, so the whole
                // subtree is covered.
                foreach (ISceneNode child in node.Children)
                {
                    LB(child);
                }
            }
            // Only one InputSubscriber per object is paused: the first one GetComponent finds.
            InputSubscriber subscriber = node.GameObject.GetComponent<InputSubscriber>();
            if (subscriber != null)
            {
                subscriber.Pause();
            }
            return node;
        }

        public static ISceneNode NB<T>(ISceneNode node) where T : Component
        {
            if (!GB(node))
            {
                return node;
            }
            T component = node.GameObject.GetComponent<T>();
            if (component != null)
            {
                // Object.Destroy removes the component later in the frame, so GetComponent may
                // still find it until then.
                Object.Destroy(component);
            }
            return node;
        }

        public static ISceneNode OB(ISceneNode node)
        {
            // This also matches a PB, which derives from InputSubscriber. Colliders stay.
            return NB<InputSubscriber>(node);
        }

        public static ISceneNode PB(ISceneNode node, bool includeChildren = true)
        {
            if (!GB(node))
            {
                return node;
            }
            if (includeChildren)
            {
                foreach (ISceneNode child in node.Children)
                {
                    // Mirrors LB: the same subtree walk, resuming instead of pausing.
                    PB(child);
                }
            }
            InputSubscriber subscriber = node.GameObject.GetComponent<InputSubscriber>();
            if (subscriber != null)
            {
                subscriber.Resume();
            }
            return node;
        }

        public static ISceneNode QB(ISceneNode node, NodeLayer layer, bool includeChildren = true)
        {
            if (!GB(node))
            {
                return node;
            }
            if (includeChildren)
            {
                // The true argument takes in inactive objects too. The list includes the node's
                // own Transform, so the node itself is set as well. NodeLayer.EB gives the int
                // that gameObject.layer takes.
                foreach (Transform t in node.GameObject.GetComponentsInChildren<Transform>(true))
                {
                    t.gameObject.layer = NodeLayer.EB(layer);
                }
            }
            else
            {
                // Without children, only the node itself changes, through its Layer property.
                node.Layer = layer;
            }
            return node;
        }
    }
}
