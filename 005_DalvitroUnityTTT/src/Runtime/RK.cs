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
        public static QD DB(QD node, UnityEngine.Material material)
        {
            node.LL.GetComponent<MeshRenderer>().material = material;
            return node;
        }

        public static QD DB(QD node, SM material)
        {
            return DB(node, material.VB);
        }

        /// <summary>
        /// A missing child is only reported, and the node is returned unchanged.
        /// </summary>
        public static QD DB(QD node, UnityEngine.Material material, string path)
        {
            Transform child = node.LL.transform.Find(path);
            if (child == null)
            {
                UnityEngine.Debug.LogWarning(string.Format("Could not find child object of [{0}] at path [{1}]", node.TL, path));
                return node;
            }
            child.gameObject.GetComponent<MeshRenderer>().material = material;
            return node;
        }

        public static QD DB(QD node, SM material, string path)
        {
            return DB(node, material.VB, path);
        }

        public static bool GB(QD node)
        {
            return node != null && node.CM;
        }

        /// <summary>
        /// Throws when nothing stands at the path; KB checks first without throwing.
        /// </summary>
        public static QD HB(QD node, string path)
        {
            Transform child = node.LL.transform.Find(path);
            if (child == null)
            {
                throw new InvalidOperationException(string.Format("Could not find child object of [{0}] at path [{1}]", node.TL, path));
            }
            return new MN(child.gameObject);
        }

        public static bool KB(QD node, string path)
        {
            return node.LL.transform.Find(path) != null;
        }

        public static QD LB(QD node, bool includeChildren = true)
        {
            if (!GB(node))
            {
                return node;
            }
            if (includeChildren)
            {
                foreach (QD child in node.NL)
                {
                    LB(child);
                }
            }
            InputSubscriber subscriber = node.LL.GetComponent<InputSubscriber>();
            if (subscriber != null)
            {
                subscriber.Pause();
            }
            return node;
        }

        public static QD NB<T>(QD node) where T : Component
        {
            if (!GB(node))
            {
                return node;
            }
            T component = node.LL.GetComponent<T>();
            if (component != null)
            {
                Object.Destroy(component);
            }
            return node;
        }

        public static QD OB(QD node)
        {
            return NB<InputSubscriber>(node);
        }

        public static QD PB(QD node, bool includeChildren = true)
        {
            if (!GB(node))
            {
                return node;
            }
            if (includeChildren)
            {
                foreach (QD child in node.NL)
                {
                    PB(child);
                }
            }
            InputSubscriber subscriber = node.LL.GetComponent<InputSubscriber>();
            if (subscriber != null)
            {
                subscriber.Resume();
            }
            return node;
        }

        public static QD QB(QD node, WJ layer, bool includeChildren = true)
        {
            if (!GB(node))
            {
                return node;
            }
            if (includeChildren)
            {
                foreach (Transform t in node.LL.GetComponentsInChildren<Transform>(true))
                {
                    t.gameObject.layer = WJ.EB(layer);
                }
            }
            else
            {
                node.PL = layer;
            }
            return node;
        }
    }
}
