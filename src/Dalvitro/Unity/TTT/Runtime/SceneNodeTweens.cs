/*
 * Lets scene nodes use the tween helpers written for IInstance. Each static method wraps the node
 * in a new Node adapter, calls the extension method of the same name with every argument, and
 * returns the original node so calls can chain. Node sends each member on to the wrapped
 * ISceneNode; it converts layers between NodeLayer and Layer and wraps parents and children in
 * fresh Node objects. Nothing is cached: every helper call builds a new adapter, and getters such
 * as Parent, Animation and Rigidbody build new wrappers on each read.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using EaseType = iTween.EaseType;
using LoopType = iTween.LoopType;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// The iTween helpers for scene nodes; each hands on to InstanceExtensionsFor_iTween and
    /// returns the node it was given.
    /// </summary>
    public static class SceneNodeTweens
    {
        public static ISceneNode ColourTo(ISceneNode a, Color color, float? delay = null, EaseType easeType = EaseType.easeOutExpo, LoopType loop = LoopType.none, string name = null, string namedColorValue = null, float? time = null)
        {
            // The adapter lives only for this call; the extension method reaches the node's
            // GameObject and transform through it.
            new Node(a).ColourTo(color, delay, easeType, loop, name, namedColorValue, time);
            return a;
        }

        /// <summary>
        /// includeChildren defaults to true for the fades, so children fade with the node unless
        /// the caller says otherwise.
        /// </summary>
        public static ISceneNode FadeFrom(ISceneNode a, float? alpha = null, float? delay = null, EaseType easeType = EaseType.easeOutExpo, bool includeChildren = true, LoopType loopType = LoopType.none, float? time = null, Action onStart = null, Action onComplete = null)
        {
            new Node(a).FadeFrom(alpha, delay, easeType, includeChildren, loopType, time, onStart, onComplete);
            return a;
        }

        public static ISceneNode FadeTo(ISceneNode a, float? alpha = null, float? delay = null, EaseType easeType = EaseType.easeOutExpo, float? from = null, bool includeChildren = true, LoopType loopType = LoopType.none, string name = null, float? time = null, Action onStart = null, Action onComplete = null)
        {
            new Node(a).FadeTo(alpha, delay, easeType, from, includeChildren, loopType, name, time, onStart, onComplete);
            return a;
        }

        public static ISceneNode MoveAdd(ISceneNode a, float? delay = null, EaseType easeType = EaseType.easeOutExpo, bool isLocal = true, Vector3[] path = null, Vector3? position = null, float? time = null, float? x = null, float? y = null, float? z = null, LoopType loop = LoopType.none, Action onComplete = null)
        {
            // isLocal defaults to true here, while MoveTo and RotateTo take a nullable isLocal
            // that passes on unchanged when left null.
            new Node(a).MoveAdd(delay, easeType, isLocal, path, position, time, x, y, z, loop, onComplete);
            return a;
        }

        public static ISceneNode MoveBy(ISceneNode a, float? delay = null, EaseType easeType = EaseType.easeOutExpo, LoopType loop = LoopType.none, string name = null, Space space = Space.Self, float? time = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).MoveBy(delay, easeType, loop, name, space, time, x, y, z, onComplete);
            return a;
        }

        public static ISceneNode MoveFrom(ISceneNode a, float? delay = null, EaseType easeType = EaseType.easeOutExpo, LoopType loop = LoopType.none, string name = null, Space space = Space.Self, float? time = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).MoveFrom(delay, easeType, loop, name, space, time, x, y, z, onComplete);
            return a;
        }

        public static ISceneNode MoveOffScreen(ISceneNode a, float xSpeed = 0f, float ySpeed = 0f, float zSpeed = 0f, bool destroy = false, bool disable = false)
        {
            new Node(a).MoveOffScreen(xSpeed, ySpeed, zSpeed, destroy, disable);
            return a;
        }

        public static ISceneNode MoveTo(ISceneNode a, float? delay = null, EaseType easeType = EaseType.easeOutExpo, bool? isLocal = null, Vector3[] path = null, Vector3? position = null, float? time = null, float? x = null, float? y = null, float? z = null, string name = null, LoopType loop = LoopType.none, Action onComplete = null, Action onStart = null)
        {
            new Node(a).MoveTo(delay, easeType, isLocal, path, position, time, x, y, z, name, loop, onComplete, onStart);
            return a;
        }

        public static ISceneNode OffsetThenMoveBackToX(ISceneNode a, float offsetX, float? delay = null, float? time = null, EaseType easeType = EaseType.easeOutExpo, string name = null, Action onComplete = null)
        {
            new Node(a).OffsetThenMoveBackToX(offsetX, delay, time, easeType, name, onComplete);
            return a;
        }

        public static ISceneNode OffsetThenMoveBackToY(ISceneNode a, float offsetY, float? delay = null, float? time = null, EaseType easeType = EaseType.easeOutExpo, string name = null, Action onComplete = null)
        {
            new Node(a).OffsetThenMoveBackToY(offsetY, delay, time, easeType, name, onComplete);
            return a;
        }

        /// <summary>
        /// includeChildren defaults to false here and in ResumeAnimation, unlike the fades and
        /// StopAllTweens.
        /// </summary>
        public static ISceneNode PauseAnimation(ISceneNode a, bool includeChildren = false)
        {
            new Node(a).PauseAnimation(includeChildren);
            return a;
        }

        public static ISceneNode PunchPosition(ISceneNode a, float? delay = null, bool loop = false, float? time = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).PunchPosition(delay, loop, time, x, y, z, onComplete);
            return a;
        }

        public static ISceneNode ResumeAnimation(ISceneNode a, bool includeChildren = false)
        {
            new Node(a).ResumeAnimation(includeChildren);
            return a;
        }

        public static ISceneNode RotateAdd(ISceneNode a, float? delay = null, float? time = null, string name = null, EaseType easeType = EaseType.easeOutExpo, LoopType loop = LoopType.none, Space space = Space.Self, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).RotateAdd(delay, time, name, easeType, loop, space, x, y, z, onComplete);
            return a;
        }

        public static ISceneNode RotateBy(ISceneNode a, float? delay = null, EaseType easeType = EaseType.easeOutExpo, LoopType loop = LoopType.none, float? time = null, string name = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).RotateBy(delay, easeType, loop, time, name, x, y, z, onComplete);
            return a;
        }

        public static ISceneNode RotateFrom(ISceneNode a, float? delay = null, EaseType? easeType = null, float? time = null, string name = null, float? x = null, float? y = null, float? z = null)
        {
            // easeType is nullable here, and null is passed on as it is.
            new Node(a).RotateFrom(delay, easeType, time, name, x, y, z);
            return a;
        }

        public static ISceneNode RotateTo(ISceneNode a, float? delay = null, EaseType easeType = EaseType.easeOutExpo, bool? isLocal = null, LoopType loop = LoopType.none, float? time = null, string name = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).RotateTo(delay, easeType, isLocal, loop, time, name, x, y, z, onComplete);
            return a;
        }

        public static ISceneNode ScaleFrom(ISceneNode a, float? delay = null, Vector3? scale = null, float? time = null, EaseType easeType = EaseType.easeOutExpo, Action onComplete = null)
        {
            new Node(a).ScaleFrom(delay, scale, time, easeType, onComplete);
            return a;
        }

        public static ISceneNode ScaleTo(ISceneNode a, float? delay = null, Vector3? scale = null, float? time = null, EaseType easeType = EaseType.easeOutExpo, Action onComplete = null)
        {
            // This helper takes no loop type; it always passes LoopType.none.
            new Node(a).ScaleTo(delay, scale, time, easeType, LoopType.none, onComplete);
            return a;
        }

        public static ISceneNode SetAlpha(ISceneNode a, float alpha, bool visitChildren = false)
        {
            // Children are visited only when visitChildren is true, and it defaults to false.
            new Node(a).SetAlpha(alpha, visitChildren);
            return a;
        }

        public static ISceneNode ShakePosition(ISceneNode a, float? delay = null, bool loop = false, float? time = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).ShakePosition(delay, loop, time, x, y, z, onComplete);
            return a;
        }

        public static ISceneNode StopAllTweens(ISceneNode a, bool includeChildren = true)
        {
            // includeChildren defaults to true, so tweens on child objects are stopped as well.
            new Node(a).StopAllTweens(includeChildren);
            return a;
        }

        public static ISceneNode StopByName(ISceneNode a, string name)
        {
            new Node(a).StopByName(name);
            return a;
        }

        public static ISceneNode ValueTo(ISceneNode a, float from, float to, Action<ISceneNode, float> onUpdate, Action onComplete = null, float? delay = null, float? time = null, string name = null, EaseType easeType = EaseType.easeOutExpo, Action onStart = null)
        {
            // The extension reports the adapter, which the lambda drops. onUpdate is always called
            // with the original node a and the current value.
            new Node(a).ValueTo(from, to, (i, v) => onUpdate(a, v), onComplete, delay, time, name, easeType, onStart);
            return a;
        }

        /// <summary>
        /// A scene node seen as an instance, for the tween helpers; it has no instance children.
        /// </summary>
        private sealed class Node : IInstance
        {
            /// <summary>
            /// The only state. Every member reads or writes through it, so separate adapters over
            /// one node see the same changes.
            /// </summary>
            private readonly ISceneNode node;

            public Node(ISceneNode node)
            {
                this.node = node;
            }

            public GameObject GameObject { get { return node.GameObject; } }

            public Dalvitro.Unity.Widgets.IAnimation Animation
            {
                get
                {
                    // Adds an Animation component if the GameObject has none, and returns a new
                    // wrapper on every read.
                    var animation = node.GameObject.GetComponent<UnityEngine.Animation>();
                    if (animation == null) animation = node.GameObject.AddComponent<UnityEngine.Animation>();
                    return new Dalvitro.Unity.Widgets.Animation(animation);
                }
            }

            /// <summary>
            /// Always null, whatever children the node has; ForAllChildren is the member that
            /// reaches them.
            /// </summary>
            public IList<IInstance> Children { get { return null; } }

            public bool Enabled { get { return node.Enabled; } set { node.Enabled = value; } }

            /// <summary>
            /// Converts both ways: the getter builds a Layer from the node's NodeLayer, and the
            /// setter wraps the given Layer in a new NodeLayer.
            /// </summary>
            public Layer Layer { get { return new Layer(node.Layer); } set { node.Layer = new NodeLayer(value); } }

            public Vector3 LocalPosition { get { return node.LocalPosition; } set { node.LocalPosition = value; } }

            public Quaternion LocalRotation { get { return node.LocalRotation; } set { node.LocalRotation = value; } }

            public string Name { get { return node.Name; } set { node.Name = value; } }

            public IInstance Parent
            {
                // Wraps the parent in a new Node on each read, so two reads give different adapter
                // objects over the same parent.
                get { return node.Parent == null ? null : new Node(node.Parent); }
                // The cast requires any non-null parent to be a Node from this class; any other
                // IInstance throws InvalidCastException.
                set { node.Parent = value == null ? null : ((Node)value).node; }
            }

            public Vector3 Position { get { return node.Position; } set { node.Position = value; } }

            /// <summary>
            /// Reads the Rigidbody straight from the GameObject and wraps whatever GetComponent
            /// returns, null included.
            /// </summary>
            public IRigidBody Rigidbody { get { return new RigidBody(node.GameObject.GetComponent<Rigidbody>()); } }

            public Quaternion Rotation { get { return node.Rotation; } set { node.Rotation = value; } }

            public Vector3 LocalScale { get { return node.LocalScale; } set { node.LocalScale = value; } }

            public float LocalX { get { return node.LocalX; } set { node.LocalX = value; } }

            public float LocalY { get { return node.LocalY; } set { node.LocalY = value; } }

            public float LocalZ { get { return node.LocalZ; } set { node.LocalZ = value; } }

            public bool StillExists { get { return node.StillExists; } }

            public bool Visible { get { return node.Visible; } set { node.Visible = value; } }

            public float X { get { return node.X; } set { node.X = value; } }

            public float Y { get { return node.Y; } set { node.Y = value; } }

            public float Z { get { return node.Z; } set { node.Z = value; } }

            public void AddChild(IInstance child)
            {
                // Works by setting the child's Parent. For a Node child, this sets the wrapped
                // node's Parent, which in turn adds it to a SceneNode parent's list.
                child.Parent = this;
            }

            public T AddComponent<T>() where T : Component
            {
                return node.AddComponent<T>();
            }

            public void Destroy(float delay = 0)
            {
                // The delay passes straight to the node's Destroy; for a SceneNode, that is the
                // delay Object.Destroy waits.
                node.Destroy(delay);
            }

            public IInstance Disable(float delay = 0)
            {
                node.Disable(delay);
                return this;
            }

            public IInstance Enable(float delay = 0)
            {
                node.Enable(delay);
                return this;
            }

            public void ForAllChildren(Action<IInstance> action)
            {
                // Each child is wrapped in a new Node before the action sees it.
                node.ForAllChildren(child => action(new Node(child)));
            }

            public IInstance Hide()
            {
                node.Hide();
                return this;
            }

            public void RemoveChild(IInstance child)
            {
                // The cast requires child to be a Node; its wrapped node is what gets removed.
                node.RemoveChild(((Node)child).node);
            }

            public IInstance Show()
            {
                node.Show();
                return this;
            }

            public void Dispose()
            {
                // Disposes the wrapped node itself, not only the adapter, so for a SceneNode the
                // GameObject is destroyed.
                node.Dispose();
            }
        }
    }
}
