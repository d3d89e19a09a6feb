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
    public static class ZJ
    {
        public static QD CB(QD a, Color color, float? delay = null, EaseType easeType = EaseType.easeOutExpo, LoopType loop = LoopType.none, string name = null, string namedColorValue = null, float? time = null)
        {
            new Node(a).ColourTo(color, delay, easeType, loop, name, namedColorValue, time);
            return a;
        }

        public static QD DB(QD a, float? alpha = null, float? delay = null, EaseType easeType = EaseType.easeOutExpo, bool includeChildren = true, LoopType loopType = LoopType.none, float? time = null, Action onStart = null, Action onComplete = null)
        {
            new Node(a).FadeFrom(alpha, delay, easeType, includeChildren, loopType, time, onStart, onComplete);
            return a;
        }

        public static QD EB(QD a, float? alpha = null, float? delay = null, EaseType easeType = EaseType.easeOutExpo, float? from = null, bool includeChildren = true, LoopType loopType = LoopType.none, string name = null, float? time = null, Action onStart = null, Action onComplete = null)
        {
            new Node(a).FadeTo(alpha, delay, easeType, from, includeChildren, loopType, name, time, onStart, onComplete);
            return a;
        }

        public static QD FB(QD a, float? delay = null, EaseType easeType = EaseType.easeOutExpo, bool isLocal = true, Vector3[] path = null, Vector3? position = null, float? time = null, float? x = null, float? y = null, float? z = null, LoopType loop = LoopType.none, Action onComplete = null)
        {
            new Node(a).MoveAdd(delay, easeType, isLocal, path, position, time, x, y, z, loop, onComplete);
            return a;
        }

        public static QD GB(QD a, float? delay = null, EaseType easeType = EaseType.easeOutExpo, LoopType loop = LoopType.none, string name = null, Space space = Space.Self, float? time = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).MoveBy(delay, easeType, loop, name, space, time, x, y, z, onComplete);
            return a;
        }

        public static QD HB(QD a, float? delay = null, EaseType easeType = EaseType.easeOutExpo, LoopType loop = LoopType.none, string name = null, Space space = Space.Self, float? time = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).MoveFrom(delay, easeType, loop, name, space, time, x, y, z, onComplete);
            return a;
        }

        public static QD IB(QD a, float xSpeed = 0f, float ySpeed = 0f, float zSpeed = 0f, bool destroy = false, bool disable = false)
        {
            new Node(a).MoveOffScreen(xSpeed, ySpeed, zSpeed, destroy, disable);
            return a;
        }

        public static QD JB(QD a, float? delay = null, EaseType easeType = EaseType.easeOutExpo, bool? isLocal = null, Vector3[] path = null, Vector3? position = null, float? time = null, float? x = null, float? y = null, float? z = null, string name = null, LoopType loop = LoopType.none, Action onComplete = null, Action onStart = null)
        {
            new Node(a).MoveTo(delay, easeType, isLocal, path, position, time, x, y, z, name, loop, onComplete, onStart);
            return a;
        }

        public static QD KB(QD a, float offsetX, float? delay = null, float? time = null, EaseType easeType = EaseType.easeOutExpo, string name = null, Action onComplete = null)
        {
            new Node(a).OffsetThenMoveBackToX(offsetX, delay, time, easeType, name, onComplete);
            return a;
        }

        public static QD LB(QD a, float offsetY, float? delay = null, float? time = null, EaseType easeType = EaseType.easeOutExpo, string name = null, Action onComplete = null)
        {
            new Node(a).OffsetThenMoveBackToY(offsetY, delay, time, easeType, name, onComplete);
            return a;
        }

        public static QD MB(QD a, bool includeChildren = false)
        {
            new Node(a).PauseAnimation(includeChildren);
            return a;
        }

        public static QD NB(QD a, float? delay = null, bool loop = false, float? time = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).PunchPosition(delay, loop, time, x, y, z, onComplete);
            return a;
        }

        public static QD OB(QD a, bool includeChildren = false)
        {
            new Node(a).ResumeAnimation(includeChildren);
            return a;
        }

        public static QD PB(QD a, float? delay = null, float? time = null, string name = null, EaseType easeType = EaseType.easeOutExpo, LoopType loop = LoopType.none, Space space = Space.Self, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).RotateAdd(delay, time, name, easeType, loop, space, x, y, z, onComplete);
            return a;
        }

        public static QD QB(QD a, float? delay = null, EaseType easeType = EaseType.easeOutExpo, LoopType loop = LoopType.none, float? time = null, string name = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).RotateBy(delay, easeType, loop, time, name, x, y, z, onComplete);
            return a;
        }

        public static QD RB(QD a, float? delay = null, EaseType? easeType = null, float? time = null, string name = null, float? x = null, float? y = null, float? z = null)
        {
            new Node(a).RotateFrom(delay, easeType, time, name, x, y, z);
            return a;
        }

        public static QD SB(QD a, float? delay = null, EaseType easeType = EaseType.easeOutExpo, bool? isLocal = null, LoopType loop = LoopType.none, float? time = null, string name = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).RotateTo(delay, easeType, isLocal, loop, time, name, x, y, z, onComplete);
            return a;
        }

        public static QD TB(QD a, float? delay = null, Vector3? scale = null, float? time = null, EaseType easeType = EaseType.easeOutExpo, Action onComplete = null)
        {
            new Node(a).ScaleFrom(delay, scale, time, easeType, onComplete);
            return a;
        }

        public static QD UB(QD a, float? delay = null, Vector3? scale = null, float? time = null, EaseType easeType = EaseType.easeOutExpo, Action onComplete = null)
        {
            new Node(a).ScaleTo(delay, scale, time, easeType, LoopType.none, onComplete);
            return a;
        }

        public static QD VB(QD a, float alpha, bool visitChildren = false)
        {
            new Node(a).SetAlpha(alpha, visitChildren);
            return a;
        }

        public static QD WB(QD a, float? delay = null, bool loop = false, float? time = null, float? x = null, float? y = null, float? z = null, Action onComplete = null)
        {
            new Node(a).ShakePosition(delay, loop, time, x, y, z, onComplete);
            return a;
        }

        public static QD XB(QD a, bool includeChildren = true)
        {
            new Node(a).StopAllTweens(includeChildren);
            return a;
        }

        public static QD YB(QD a, string name)
        {
            new Node(a).StopByName(name);
            return a;
        }

        public static QD ZB(QD a, float from, float to, Action<QD, float> onUpdate, Action onComplete = null, float? delay = null, float? time = null, string name = null, EaseType easeType = EaseType.easeOutExpo, Action onStart = null)
        {
            new Node(a).ValueTo(from, to, (i, v) => onUpdate(a, v), onComplete, delay, time, name, easeType, onStart);
            return a;
        }

        /// <summary>
        /// A scene node seen as an instance, for the tween helpers; it has no instance children.
        /// </summary>
        private sealed class Node : IInstance
        {
            private readonly QD node;

            public Node(QD node)
            {
                this.node = node;
            }

            public GameObject GameObject { get { return node.LL; } }

            public Dalvitro.Unity.Widgets.IAnimation Animation
            {
                get
                {
                    var animation = node.LL.GetComponent<UnityEngine.Animation>();
                    if (animation == null) animation = node.LL.AddComponent<UnityEngine.Animation>();
                    return new Dalvitro.Unity.Widgets.Animation(animation);
                }
            }

            public IList<IInstance> Children { get { return null; } }

            public bool Enabled { get { return node.OL; } set { node.OL = value; } }

            public Layer Layer { get { return new Layer(node.PL); } set { node.PL = new WJ(value); } }

            public Vector3 LocalPosition { get { return node.QL; } set { node.QL = value; } }

            public Quaternion LocalRotation { get { return node.RL; } set { node.RL = value; } }

            public string Name { get { return node.TL; } set { node.TL = value; } }

            public IInstance Parent
            {
                get { return node.UL == null ? null : new Node(node.UL); }
                set { node.UL = value == null ? null : ((Node)value).node; }
            }

            public Vector3 Position { get { return node.VL; } set { node.VL = value; } }

            public IRigidBody Rigidbody { get { return new RigidBody(node.LL.GetComponent<Rigidbody>()); } }

            public Quaternion Rotation { get { return node.XL; } set { node.XL = value; } }

            public Vector3 LocalScale { get { return node.YL; } set { node.YL = value; } }

            public float LocalX { get { return node.ZL; } set { node.ZL = value; } }

            public float LocalY { get { return node.AM; } set { node.AM = value; } }

            public float LocalZ { get { return node.BM; } set { node.BM = value; } }

            public bool StillExists { get { return node.CM; } }

            public bool Visible { get { return node.DM; } set { node.DM = value; } }

            public float X { get { return node.EM; } set { node.EM = value; } }

            public float Y { get { return node.FM; } set { node.FM = value; } }

            public float Z { get { return node.GM; } set { node.GM = value; } }

            public void AddChild(IInstance child)
            {
                child.Parent = this;
            }

            public T AddComponent<T>() where T : Component
            {
                return node.IM<T>();
            }

            public void Destroy(float delay = 0)
            {
                node.JM(delay);
            }

            public IInstance Disable(float delay = 0)
            {
                node.KM(delay);
                return this;
            }

            public IInstance Enable(float delay = 0)
            {
                node.LM(delay);
                return this;
            }

            public void ForAllChildren(Action<IInstance> action)
            {
                node.MM(child => action(new Node(child)));
            }

            public IInstance Hide()
            {
                node.NM();
                return this;
            }

            public void RemoveChild(IInstance child)
            {
                node.OM(((Node)child).node);
            }

            public IInstance Show()
            {
                node.PM();
                return this;
            }

            public void Dispose()
            {
                node.Dispose();
            }
        }
    }
}
