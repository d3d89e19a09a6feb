/*
 * Wraps one GameObject as a scene node. The transform properties read and write its Transform
 * directly, while the Parent setter and AddChild keep a node-side child list and the Transform
 * hierarchy in step. The GameObject can be set only once, by a constructor or a subclass. The
 * Layer setter can spread a layer to all descendants. Dispose runs OnDispose once and then
 * destroys the GameObject. Equality compares the wrapped GameObjects, so two wrappers over one
 * object are equal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Base scene node over one GameObject: transform values, a two-way parent/child link, and
    /// disposal that destroys the GameObject.
    /// </summary>
    public abstract class SceneNode : ISceneNode, IEquatable<SceneNode>
    {
        /// <summary>
        /// Built on the first read of Animation and reused after that.
        /// </summary>
        private INodeAnimation animation;
        /// <summary>
        /// Null until the first AddChild, so Children can return null; ForAllChildren, RemoveChild
        /// and DisposeOfChildren treat null as empty.
        /// </summary>
        private List<ISceneNode> children;
        /// <summary>
        /// Makes OnDispose and the destroy in Dispose run at most once per node.
        /// </summary>
        private bool disposed;
        private GameObject gameObject;
        private ISceneNode parent;

        /// <summary>
        /// When true, the Layer setter also writes the layer of every descendant, inactive ones
        /// included.
        /// </summary>
        protected bool childrenOnSameLayer;

        protected SceneNode()
        {
        }

        protected SceneNode(GameObject gameObject)
        {
            GameObject = gameObject;
        }

        protected SceneNode(GameObject gameObject, string name = null, NodeLayer layer = null, bool childrenOnSameLayer = false)
        {
            // Set before Layer is assigned, so the initial layer already reaches descendants. The
            // GameObject must be non-null, because the Layer setter writes gameObject.layer; a
            // null layer becomes a default NodeLayer.
            this.childrenOnSameLayer = childrenOnSameLayer;
            GameObject = gameObject;
            if (!string.IsNullOrEmpty(name))
            {
                gameObject.name = name;
            }
            Layer = layer ?? new NodeLayer();
        }

        public INodeAnimation Animation
        {
            get
            {
                // The first read adds an Animation component if the GameObject has none, then
                // wraps it; later reads return the same wrapper.
                if (animation == null)
                {
                    if (gameObject.GetComponent<UnityEngine.Animation>() == null)
                    {
                        gameObject.AddComponent<UnityEngine.Animation>();
                    }

                    animation = new Clips(new Dalvitro.Unity.Widgets.Animation(gameObject.GetComponent<UnityEngine.Animation>()));
                }

                return animation;
            }
        }

        public IList<ISceneNode> Children
        {
            get { return children; }
        }

        public virtual bool Enabled
        {
            get { return gameObject.activeInHierarchy; }
            set
            {
                // Writes are skipped once the GameObject no longer exists.
                if (StillExists)
                {
                    gameObject.SetActive(value);
                }
            }
        }

        public GameObject GameObject
        {
            get { return gameObject; }
            protected set
            {
                // Only the first non-null assignment is accepted; a second assignment throws, even
                // with the same object.
                if (gameObject != null)
                {
                    throw new InvalidOperationException("You can't change the GameObject an Instance refers to.");
                }
                gameObject = value;
            }
        }

        public NodeLayer Layer
        {
            // Builds a new NodeLayer from the layer number on each read.
            get { return new NodeLayer(gameObject.layer); }
            set
            {
                if (childrenOnSameLayer)
                {
                    // Passing true includes inactive children, and the result also holds this
                    // GameObject's own Transform.
                    foreach (Transform t in gameObject.GetComponentsInChildren<Transform>(true))
                    {
                        t.gameObject.layer = value;
                    }
                }
                gameObject.layer = value;
            }
        }

        public virtual Vector3 LocalPosition
        {
            get { return GameObject.transform.localPosition; }
            set { GameObject.transform.localPosition = value; }
        }

        public Quaternion LocalRotation
        {
            get { return GameObject.transform.localRotation; }
            set { GameObject.transform.localRotation = value; }
        }

        public Vector3 LocalScale
        {
            get { return GameObject.transform.localScale; }
            set { GameObject.transform.localScale = value; }
        }

        public float LocalX
        {
            get { return LocalPosition.x; }
            // Goes through the virtual LocalPosition, so an override of it also sees this write.
            set { LocalPosition = new Vector3(value, LocalPosition.y, LocalPosition.z); }
        }

        public float LocalY
        {
            get { return LocalPosition.y; }
            set { LocalPosition = new Vector3(LocalPosition.x, value, LocalPosition.z); }
        }

        public float LocalZ
        {
            get { return LocalPosition.z; }
            set { LocalPosition = new Vector3(LocalPosition.x, LocalPosition.y, value); }
        }

        public string Name
        {
            get { return GameObject.name; }
            set { gameObject.name = value; }
        }

        public ISceneNode Parent
        {
            get { return parent; }
            set
            {
                // Setting the current parent again does nothing. This early return is also what
                // ends the back-and-forth between Parent and AddChild: AddChild sets child.Parent
                // = this, which lands here with the same parent.
                if (parent != null && parent.Equals(value))
                {
                    return;
                }

                ISceneNode p = parent;
                // Parent is cleared before RemoveChild because RemoveChild sets Parent = null back
                // on this node. That nested call then finds no parent and only detaches the
                // Transform.
                parent = null;
                if (p != null)
                {
                    p.RemoveChild(this);
                }

                parent = value;

                if (parent == null)
                {
                    gameObject.transform.parent = null;
                }
                else
                {
                    gameObject.transform.parent = parent.GameObject.transform;
                    // Only a SceneNode parent records this node in its child list; any other
                    // ISceneNode parent only owns the Transform.
                    SceneNode node = parent as SceneNode;
                    if (node != null)
                    {
                        node.AddChild(this);
                    }
                }
            }
        }

        public virtual Vector3 Position
        {
            get { return GameObject.transform.position; }
            set { GameObject.transform.position = value; }
        }

        public NodeRigidbody Rigidbody
        {
            get
            {
                // Returns a new NodeRigidbody each read, and throws when the GameObject has no
                // Rigidbody.
                Rigidbody body = GameObject.GetComponent<Rigidbody>();
                if (body != null)
                {
                    return new NodeRigidbody(body);
                }

                throw new MissingComponentException<Rigidbody>(Name);
            }
        }

        public Quaternion Rotation
        {
            get { return GameObject.transform.rotation; }
            set { GameObject.transform.rotation = value; }
        }

        /// <summary>
        /// Uses Unity's overloaded ==, so this turns false once the GameObject has been destroyed,
        /// and not only when it was never set.
        /// </summary>
        public bool StillExists
        {
            get { return GameObject != null; }
        }

        public bool Visible
        {
            // Reads and writes only this GameObject's Renderer, which must exist; children's
            // renderers are not touched.
            get { return GameObject.GetComponent<Renderer>().enabled; }
            set { GameObject.GetComponent<Renderer>().enabled = value; }
        }

        public float X
        {
            get { return Position.x; }
            set { Position = new Vector3(value, Position.y, Position.z); }
        }

        public float Y
        {
            get { return Position.y; }
            set { Position = new Vector3(Position.x, value, Position.z); }
        }

        public float Z
        {
            get { return Position.z; }
            set { Position = new Vector3(Position.x, Position.y, value); }
        }

        public virtual void AddChild(ISceneNode child)
        {
            if (children == null)
            {
                children = new List<ISceneNode>();
            }

            // A child already in the list is ignored. Otherwise it is added before its Parent is
            // set, so when Parent calls AddChild back, the Contains check stops it.
            if (children.Contains(child))
            {
                return;
            }

            children.Add(child);

            child.Parent = this;
        }

        public A AddComponent<A>() where A : Component
        {
            return GameObject.AddComponent<A>();
        }

        public virtual void Destroy(float a = 0f)
        {
            if (gameObject != null)
            {
                // The argument is the delay Object.Destroy waits. This skips OnDispose and the
                // disposed flag that Dispose uses.
                UnityEngine.Object.Destroy(gameObject, a);
            }
        }

        public virtual ISceneNode Disable(float a = 0f)
        {
            // An exact zero disables the node at once; any other value, negative included, defers
            // the change through Delay.For.
            if (a == 0f)
            {
                Enabled = false;
            }
            else
            {
                Delay.For(a).Then(delegate { Enabled = false; });
            }

            return this;
        }

        public virtual void Dispose()
        {
            if (disposed) return;

            disposed = true;

            // OnDispose runs while the GameObject still exists. Children are not disposed here;
            // subclasses can call DisposeOfChildren from OnDispose.
            OnDispose();

            if (GameObject == null) return;

            UnityEngine.Object.Destroy(GameObject);
        }

        public virtual ISceneNode Enable(float a = 0f)
        {
            if (a == 0f)
            {
                Enabled = true;
            }
            else
            {
                Delay.For(a).Then(delegate { Enabled = true; });
            }

            return this;
        }

        public void ForAllChildren(Action<ISceneNode> a)
        {
            if (children == null || children.Count == 0)
            {
                return;
            }

            // Iterates the live list, so the action must not add or remove children of this node,
            // or the enumerator throws.
            foreach (ISceneNode child in children)
            {
                a(child);
            }
        }

        public virtual ISceneNode Hide()
        {
            Visible = false;
            return this;
        }

        public void RemoveChild(ISceneNode a)
        {
            if (children == null || children.Count == 0)
            {
                return;
            }

            // Clears the Parent of a even when a was not in this list, which detaches a from
            // whatever parent it had.
            children.Remove(a);

            a.Parent = null;
        }

        public virtual ISceneNode Show()
        {
            Visible = true;
            return this;
        }

        protected void DisposeOfChildren()
        {
            if (children == null || children.Count == 0)
            {
                return;
            }

            // Null entries are skipped, and the list itself is left as it is.
            foreach (ISceneNode child in children)
            {
                if (child != null)
                {
                    child.Dispose();
                }
            }
        }

        protected virtual void OnDispose()
        {
        }

        public bool Equals(SceneNode other)
        {
            if ((object)other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Two different wrappers are equal when object.Equals holds for their GameObjects.
            return object.Equals(other.gameObject, gameObject);
        }

        public override bool Equals(object obj)
        {
            return obj is SceneNode && Equals((SceneNode)obj);
        }

        public override int GetHashCode()
        {
            // Hashes the GameObject to match Equals, so a node with no GameObject throws here.
            return gameObject.GetHashCode();
        }

        public static bool HR(SceneNode a, SceneNode b)
        {
            // Both operators go through object.Equals, which handles null on either side before it
            // reaches Equals.
            return object.Equals(a, b);
        }

        public static bool IR(SceneNode a, SceneNode b)
        {
            return !object.Equals(a, b);
        }

        public static bool operator ==(SceneNode a, SceneNode b)
        {
            return HR(a, b);
        }

        public static bool operator !=(SceneNode a, SceneNode b)
        {
            return IR(a, b);
        }

        /// <summary>
        /// Adapts the widgets Animation wrapper to INodeAnimation; GetClip uses that wrapper's
        /// indexer by clip name.
        /// </summary>
        private sealed class Clips : INodeAnimation
        {
            private readonly Dalvitro.Unity.Widgets.Animation animation;

            public Clips(Dalvitro.Unity.Widgets.Animation animation)
            {
                this.animation = animation;
            }

            public Dalvitro.Unity.Widgets.IAnimationClip DefaultClip { get { return animation.DefaultClip; } }

            public bool HasDefaultClip { get { return animation.HasDefaultClip; } }

            public Dalvitro.Unity.Widgets.IAnimationClip GetClip(string name) { return animation[name]; }

            public Dalvitro.Unity.Widgets.IAnimationClip AddClip(UnityEngine.AnimationClip animationClip) { return animation.AddClip(animationClip); }

            public void Stop(float delay = 0f) { animation.Stop(delay); }
        }
    }
}
