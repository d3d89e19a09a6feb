/*
 * Contract for a scene node: its local and world transform with per-axis shortcuts, plus its
 * hierarchy, layer, name, visibility, enabled state, animation and rigidbody. Enable, Disable,
 * Hide and Show return an ISceneNode. Destroy, Enable and Disable take a float that defaults to
 * zero. TR and UR compare two nodes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface ISceneNode : IDisposable, IGameObjectHolder
    {
        INodeAnimation Animation { get; }

        IList<ISceneNode> Children { get; }

        bool Enabled { get; set; }

        NodeLayer Layer { get; set; }

        Vector3 LocalPosition { get; set; }

        Quaternion LocalRotation { get; set; }

        string Name { get; set; }

        ISceneNode Parent { get; set; }

        Vector3 Position { get; set; }

        NodeRigidbody Rigidbody { get; }

        Quaternion Rotation { get; set; }

        Vector3 LocalScale { get; set; }

        float LocalX { get; set; }

        float LocalY { get; set; }

        float LocalZ { get; set; }

        bool StillExists { get; }

        bool Visible { get; set; }

        float X { get; set; }

        float Y { get; set; }

        float Z { get; set; }

        A AddComponent<A>() where A : Component;

        void Destroy(float a = 0f);

        ISceneNode Disable(float a = 0f);

        ISceneNode Enable(float a = 0f);

        void ForAllChildren(Action<ISceneNode> a);

        ISceneNode Hide();

        void RemoveChild(ISceneNode a);

        ISceneNode Show();

        /// <summary>
        /// Uses static object.Equals, which gives true for two nulls or the same reference and
        /// false when only one is null; otherwise it calls a.Equals(b). UR returns the negation.
        /// </summary>
        public static bool TR(ISceneNode a, ISceneNode b)
        {
            return Equals(a, b);
        }

        public static bool UR(ISceneNode a, ISceneNode b)
        {
            return !Equals(a, b);
        }
    }
}
