/*
 * A do-nothing IInstance for code that needs an instance where none exists. Properties are plain
 * stored values that touch no GameObject, and methods have no effect. The chainable ones return
 * this. StillExists is always false, so callers that check it treat this object as gone.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.Widgets
{
    public class NullInstance : IInstance
    {
        /// <summary>
        /// Starts as an empty handler so the field is never null; nothing here ever raises it.
        /// </summary>
        private Action<bool> enableChanged = a => { };

        /// <summary>
        /// Animation and Children are filled so callers can use them without null checks;
        /// GameObject, Rigidbody and PixelRect keep their defaults.
        /// </summary>
        public NullInstance() { Animation = new NullAnimation(); Children = new List<IInstance>(); }
        public event Action<bool> EnableChanged { add { enableChanged += value; } remove { enableChanged -= value; } }

        public void Dispose() { }

        public GameObject GameObject { get; private set; }
        public IAnimation Animation { get; private set; }
        public IList<IInstance> Children { get; private set; }
        /// <summary>
        /// Setting Enabled only stores the value; EnableChanged is not raised.
        /// </summary>
        public bool Enabled { get; set; }
        public Layer Layer { get; set; }
        public Vector3 LocalPosition { get; set; }
        public Quaternion LocalRotation { get; set; }
        public string Name { get; set; }
        public IInstance Parent { get; set; }
        public Rect PixelRect { get; private set; }
        public Vector3 Position { get; set; }
        public IRigidBody Rigidbody { get; private set; }
        public Quaternion Rotation { get; set; }
        public Vector3 LocalScale { get; set; }
        public bool Visible { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public bool StillExists { get { return false; } }
        public float LocalX { get; set; }
        public float LocalY { get; set; }
        public float LocalZ { get; set; }

        /// <summary>
        /// AddChild leaves Children untouched, so it stays empty.
        /// </summary>
        public void AddChild(IInstance child) { }
        /// <summary>
        /// Returns null rather than a component.
        /// </summary>
        public T AddComponent<T>() where T : Component { return null; }
        public void Destroy(float delay = 0) { }
        public IInstance Disable(float delay = 0) { return this; }
        public IInstance Enable(float delay = 0) { return this; }
        public void ForAllChildren(Action<IInstance> action) { }
        public IInstance Hide() { return this; }
        public void RemoveChild(IInstance child) { }
        public IInstance Show() { return this; }
    }
}
