using System;
using System.Collections.Generic;
using Dalvitro.Unity.Behaviours;
using Dalvitro.Unity.Chains;
using Dalvitro.Unity.Extensions;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    /// <summary>
    /// A wrapper around the Unity GameObject, exposing the Unity
    /// Animation object directly.
    /// </summary>
    public abstract class Instance :  IInstance, IDisposable, IHaveGameObject, IEquatable<Instance>
    {
        /// <summary>
        /// This constructor leaves GameObject null, so a subclass must assign it once through the
        /// protected setter.
        /// </summary>
        protected Instance() {}

        /// <summary>
        /// You probably don't want to use this constructor in a sub-class, 
        /// as any subsequent call to a method that creates a component on the
        /// an instance will also instantiate all of its children, which
        /// while possible, is probably not what you want.
        /// </summary>
        /// <param name="gameObject">Game object.</param>
        protected Instance(GameObject gameObject)
        {
            GameObject = gameObject;
        }

        /// <summary>
        /// The flag is stored before Layer is assigned, because the Layer setter reads it to decide
        /// whether to spread the layer to children.
        /// </summary>
        protected Instance(GameObject gameObject, string name = null, Layer layer = null, bool childrenOnSameLayer = false)
        {
            this.childrenOnSameLayer = childrenOnSameLayer;

            GameObject = gameObject;

            if (!name.IsNullOrEmpty())
            {
                GameObject.name = name;
            }

            // A null layer is replaced by OrDefault, so every instance gets an explicit layer.
            Layer = layer.OrDefault();
        }

        /// <summary>
        /// Created lazily. An Animation component is added if the object has none, and the wrapper
        /// is then cached.
        /// </summary>
        public IAnimation Animation
        {
            get
            {
                if (animation == null)
                {
                    if (gameObject.GetComponent<UnityEngine.Animation>() == null)
                    {
                        gameObject.AddComponent<UnityEngine.Animation>();
                    }

                    animation = new Widgets.Animation(gameObject.GetComponent<UnityEngine.Animation>());
                }
                    
                return animation;
            }
        }

        /// <summary>
        /// The children of the instance. Can return null.
        /// </summary>
        public IList<IInstance> Children { get { return children; } }

        /// <summary>
        /// Controls whether the instance is visible or not.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public virtual bool Enabled
        {
            get
            {
                return gameObject.activeInHierarchy;
            }

            // The set is skipped once the object is destroyed. The getter has no such guard.
            set
            {
                if (StillExists)
                {
                    gameObject.SetActive(value);
                }
            }
        }

        /// <summary>
        /// The game object represented.
        /// </summary>
        public GameObject GameObject
        {
            get
            {
                return gameObject;
            }

            // Write-once: the value can go from null to an object, and any later set throws.
            protected set
            {
                if (gameObject != null)
                {
                    throw new InvalidOperationException("You can't change the GameObject an Instance refers to.");
                }

                gameObject = value;
            }
        }

        /// <summary>
        /// The Layer that the object represented belongs to.
        /// </summary>
        public Layer Layer
        {
            get
            {
                return new Layer(gameObject.layer);
            }
            set
            {
                // You'd think the engine would account for this, but it doesn't. 
                if (childrenOnSameLayer)
                {
                    // The true argument includes inactive children, so hidden descendants are
                    // moved to the layer too.
                    gameObject.GetComponentsInChildren<Transform>(true).ForEach(t => t.gameObject.layer = (int)value);
                }

                gameObject.layer = (int)value;
            }
        }

        /// <summary>
        /// Gets or sets the local position (relative to the parent object).
        /// </summary>
        /// <value>The local position.</value>
        public virtual Vector3 LocalPosition
        {
            get
            {
                return GameObject.transform.localPosition;
            }
            set
            {
                GameObject.transform.localPosition = value;
            }
        }

        /// <summary>
        /// Gets or sets the local rotation of this object in quaternion space.
        /// </summary>
        /// <value>The local rotation.</value>
        public Quaternion LocalRotation
        {
            get
            {
                return GameObject.transform.localRotation;
            }
            set
            {
                GameObject.transform.localRotation = value;
            }
        }

        /// <summary>
        /// Sets the scale of the GameObject, relative to its original size. 
        /// Setting this to (1f, 1f, 1f) is the same as the object's current size.
        /// Use this if the current scale exceeds the value you want to return to.
        /// </summary>
        public Vector3 LocalScale
        {
            get
            {
                return GameObject.transform.localScale;
            }
            set
            {
                GameObject.transform.localScale = value;
            }
        }

        /// <summary>
        /// The x coordinate of the <see cref="LocalPosition"/>.
        /// </summary>
        public float LocalX
        {
            get
            {
                return LocalPosition.x;
            }
            set
            {
                this.SetLocalPositionX(value);
            }
        }

        /// <summary>
        /// The y coordinate of the <see cref="LocalPosition"/>.
        /// </summary>
        public float LocalY
        {
            get
            {
                return LocalPosition.y;
            }
            set
            {
                this.SetLocalPositionY(value);
            }
        }

        /// <summary>
        /// The z coordinate of the <see cref="LocalPosition"/>.
        /// </summary>
        public float LocalZ
        {
            get
            {
                return LocalPosition.z;
            }
            set
            {
                this.SetLocalPositionZ(value);
            }
        }

        public string Name
        {
            get
            {
                return GameObject.name;
            }
            set
            {
                gameObject.name = value;
            }
        }

        /// <summary>
        /// The instance that owns this one. Setting this to another
        /// instance implicitly sets it as the parent of that instance
        /// as well.
        /// </summary>
        public IInstance Parent
        {
            get
            {
                return parent;
            }
            // A parent and its children form a two-way link. Each side calls the other, and
            // clearing the field before RemoveChild and checking for an equal parent stops the
            // calls from recursing forever.
            set
            {
                // We're getting a null reference if we do something like a.Parent = a.Parent;

                if (parent != null && parent.Equals(value))
                {
                    return;
                }

                IInstance p = parent;
                // The field must be null before RemoveChild, because RemoveChild sets Parent back
                // to null. That inner call then finds parent null and does not recurse.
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
                    // This cast assumes every parent also implements IHaveGameObject.
                    gameObject.transform.parent = ((IHaveGameObject)parent).GameObject.transform;
                    // AddChild sets child.Parent back to this. The equality check at the top then
                    // returns at once.
                    parent.AddChild(this);
                }
            }
        }

        /// <summary>
        /// Gets the position of the game object represented in worldspace --
        /// it doesn't tell you where this object is relative to it's parent,
        /// only where it is, exactly, in the global coordinate space of the
        /// scene it belongs to.
        /// 
        /// Setting this <i>does</i> however, relocate the object in the scene, 
        /// in global space.
        /// </summary>
        /// <value>The position.</value>
		public virtual Vector3 Position
        {
            get
            {
                return GameObject.transform.position;
            }
            set
            {
                GameObject.transform.position = value;
            }
        }

        /// <summary>
        /// Gets the Rigidbody of the game object represented (if the 
        /// game object happens to have a Rigidbody attached to it).
        /// </summary>
        public IRigidBody Rigidbody
        {
            // A new wrapper is made on every read. This throws, rather than returning null, when
            // no Rigidbody is attached.
            get
            {
                if (GameObject.GetComponent<Rigidbody>() != null)
                {
                    return new RigidBody(GameObject.GetComponent<Rigidbody>());
                }

                throw new MissingComponentException<Rigidbody>(Name);
            }
        }

        public Quaternion Rotation
        {
            get
            {
                return GameObject.transform.rotation;
            }
            set
            {
                GameObject.transform.rotation = value;
            }
        }

        /// <summary>
        /// True if the game object hasn't been destroyed (or isn't null in 
        /// Unity's eyes).
        /// </summary>
        /// <value><c>true</c> if still exists; otherwise, <c>false</c>.</value>
        public bool StillExists
        {
            get
            {
                // This relies on Unity's overloaded null check, so a destroyed object compares
                // equal to null.
                return GameObject != null;
            }
        }

        /// <summary>
        /// Controls the visibility of the object's renderer -- does not
        /// disable the object. Controlling visibility is preferable when
        /// you need to display the object again later and you need to
        /// prevent unnecessary overhead. A common use case is for displaying
        /// a number of pooled enemies.
        /// 
        /// Note that this controls the internal Renderer of the game object only.
        /// Any child game object Renderers will not be affected.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        public bool Visible
        {
            get
            {
                // This throws if the object has no Renderer.
                return GameObject.GetComponent<Renderer>().enabled;
            }
            set
            {
                GameObject.GetComponent<Renderer>().enabled = value;
            }
        }

        /// <summary>
        /// The x coordinate of the <see cref="Position"/>
        /// </summary>
        /// <value>The x.</value>
        public float X
        {
            get
            {
                return Position.x;
            }
            set
            {
                this.SetPositionX(value);
            }
        }

        /// <summary>
        /// The y coordinate of the position
        /// </summary>
        /// <value>The x.</value>
        public float Y
        {
            get
            {
                return Position.y;
            }
            set
            {
                ((IInstance)this).SetPositionY(value);
            }
        }

        /// <summary>
        /// The z coordinate of the position
        /// </summary>
        /// <value>The x.</value>
        public float Z
        {
            get
            {
                return Position.z;
            }
            set
            {
                this.SetPositionZ(value);
            }
        }

        /// <summary>
        /// Adds a GameObject as a child of this one. The hierarchy of
        /// the child GameObject is preserved -- its position, scale, rotation, 
        /// etc. will be adjusted to be relative to its new parent.
        /// i.e.:
        /// 
        /// var bushes = M.Widgets.AddTexturedMesh(...);
        /// parent.AddChild(bushes);
        /// 
        /// Note that this method will also set child as a child of this object,
        /// setting its Parent property to this instance.
        /// </summary>
        /// <param name="child">Child.</param>
        public virtual void AddChild(IInstance child)
        {
            // The list is created on first use, so Children stays null until a child is added.
            if (children == null)
            {
                children = new List<IInstance>();
            }

            // Duplicates are ignored, which also ends the mutual calls with the Parent setter.
            if (children.Contains(child))
            {
                return;
            }

            children.Add(child);

            child.Parent = this;
        }

        /// <summary>
        /// Adds as component. See the general notes on components to 
        /// understand when this is needed.
        /// </summary>
        /// <typeparam name="T">.</typeparam>
        public T AddComponent<T>() where T : Component
        {
            return GameObject.AddComponent<T>();
        }

        /// <summary>
        /// Destroy the GameObject that this instance represents, but
        /// don't call dispose on the Instance directly. Once the 
        /// GameObject has been deleted, you can't get it back. If you
        /// might want it back, use Disable() instead, or move it somewhere
        /// else.
        /// </summary>
        public virtual void Destroy(float delay = 0f)
        {
            // Destroys only the GameObject. The disposed flag and the event hooks are left as they
            // are.
            if (gameObject != null)
            {
                UnityEngine.Object.Destroy(gameObject, delay);
            }
        }

        /// <summary>
        /// Disables the instance, making it invisible.
        /// </summary>
        /// <param name="delay">The delay in seconds before the object will be disabled.</param>
        public virtual IInstance Disable(float delay = 0f)
        {
            // A delay of exactly zero applies at once. Any other value is deferred through Wait.
            if (delay == 0f)
            {
                Enabled = false;
            }
            else
            {
                Wait.For(delay).Then(() => { Enabled = false; });
            }

            return this;
        }

        /// <summary>
        /// Dispose the specified instance.
        /// </summary>
        public virtual void Dispose()
        {
            // Dispose is idempotent. The flag is set before OnDispose, so a call back into Dispose
            // returns early.
            if (disposed) return;

            disposed = true;

            OnDispose();

            // OnDispose still runs when the GameObject is already gone, but the cleanup below is
            // skipped.
            if (GameObject == null) return;

            // Remove event listeners
            InstanceEvents events = GameObject.GetComponent<InstanceEvents>();
            if (events != null)
            {
                // The handlers are unhooked before the component is destroyed, so no callback
                // reaches this instance afterwards.
                events.CollisionEnter -= OnCollisionEnter;
                events.TriggerEnter -= OnTriggerEnter;
                events.Update -= OnUpdate;
                UnityEngine.Object.Destroy(events); 
            }

            UnityEngine.Object.Destroy(GameObject);
        }

        /// <summary>
        /// Enables this instance, making it visible.
        /// </summary>
        /// <param name="delay">The delay in seconds before the object is enabled.</param>
        public virtual IInstance Enable(float delay = 0f)
        {
            if (delay == 0f)
            {
                Enabled = true;
            }
            else
            {
                Wait.For(delay).Then(() => { Enabled = true; });
            }

            return this;
        }

        /// <summary>
        /// Performs the input action on all children.
        /// </summary>
        /// <param name="action">Action.</param>
        public void ForAllChildren(Action<IInstance> action)
        {
            if (children == null || children.Count == 0)
            {
                return;
            }

            // Enumerates the live list, so an action that adds or removes children of this
            // instance will throw.
            foreach (IInstance child in children)
            {
                action(child);
            }
        }

        /// <summary>
        /// Hides the instance.
        /// </summary>
        public virtual IInstance Hide()
        {
            Visible = false;
            return this;
        }

        /// <summary>
        /// Removes the child from this object. <b>Does not destroy the
        /// child</b>, it is simply inert until removed or added to another
        /// Instance object as a child.
        /// </summary>
        /// <param name="child">Child.</param>
        public void RemoveChild(IInstance child)
        {
            if (children == null || children.Count == 0)
            {
                return;
            }

            // Parent is cleared after the child has been removed, so the setter's own RemoveChild
            // call finds nothing more to do.
            children.Remove(child);

            child.Parent = null;
        }

        /// <summary>
        /// Shows the instance.
        /// </summary>
        public virtual IInstance Show()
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

            // Children are disposed but stay in the list, and null entries are skipped.
            foreach (IInstance child in children)
            {
                ((IDisposable)child).DisposeIfNotNull();
            }
        }

        /// <summary>
        /// Enables Update, OnCollisionEnter, OnTriggerEnter events on
        /// the game object.
        /// </summary>
        protected void EnableEvents()
        {
            if (gameObject == null)
            {
                throw new InvalidOperationException("You must set the GameObject before events can be enabled.");
            }

            // Adds a new InstanceEvents component on each call, so calling this twice gives
            // duplicate callbacks.
            InstanceEvents events = GameObject.AddComponent<InstanceEvents>();
            events.CollisionEnter += OnCollisionEnter;
            events.TriggerEnter += OnTriggerEnter;
            events.Update += OnUpdate;
        }

        /// <summary>
        /// Called on the object when an object collides with this instance.
        /// </summary>
        /// <param name="collider">Collider.</param>
        protected virtual void OnCollisionEnter(Collision collider) {}

        /// <summary>
        /// Called when dispose is called on the instance but before the
        /// GameObject is destroyed. Good place to dispose of any sub-instances
        /// you might have on your class, or for cleaning up events, for both
        /// good memory management practices.
        /// </summary>
        protected virtual void OnDispose()
        {
        }

        /// <summary>
        /// Called when a trigger is activated on this game object.
        /// </summary>
        /// <param name="collider">Collider.</param>
        protected virtual void OnTriggerEnter(Collider collider) {}

        protected virtual void OnUpdate() { }

        /// <summary>
        /// Two wrappers are equal when they wrap the same GameObject, even if they are different
        /// objects.
        /// </summary>
        public bool Equals(Instance other)
        {
            if ((object)other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return object.Equals(other.gameObject, gameObject);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj is Instance && Equals((Instance)obj);
        }

        public override int GetHashCode()
        {
            // This matches Equals by hashing the GameObject. It throws if the GameObject was never
            // set.
            return gameObject.GetHashCode();
        }

        /// <summary>
        /// Routed through object.Equals so that null on either side is handled without recursing
        /// into this operator.
        /// </summary>
        public static bool operator ==(Instance left, Instance right)
        {
            return object.Equals(left, right);
        }

        public static bool operator !=(Instance left, Instance right)
        {
            return !object.Equals(left, right);
        }
            
        IAnimation animation;
        List<IInstance> children;

        /// <summary>
        /// Determines whether calling Layer will also adjust the layer on all
        /// the instance's children, or only the top level object.
        /// </summary>
        protected bool childrenOnSameLayer;

        private bool disposed;

        /// <summary>
        /// Assigned only through the write-once GameObject setter.
        /// </summary>
        GameObject gameObject;

        /// <summary>
        /// We keep a private reference to the parent to allow us to set
        /// parent to null and take it out of its parent's list of children
        /// when it's something else (i.e. when you call instance.Parent = otherInstance;)
        /// </summary>
        IInstance parent;
    }
}
