/*
 * Stands in for a scene node that has no live object: every property except StillExists is a plain
 * field that reads back what was set. Position, LocalPosition, X/Y/Z and LocalX/Y/Z are separate
 * fields, so setting one never updates another.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Quaternion = UnityEngine.Quaternion;
using Rect = UnityEngine.Rect;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Scene-node data with plain fields; most interface methods are empty or return this, and StillExists
    /// is always false.
    /// </summary>
    public class NullSceneNode :ISceneNode, IDisposable, IGameObjectHolder {
        /// <summary>
        /// Starts as an empty delegate, so adding or removing handlers through BS never begins from
        /// null.
        /// </summary>
        private Action<bool> stateChanged = delegate {};
        private GameObject gameObject;
        private INodeAnimation manager;
        private IList<ISceneNode> children;
        private bool flag;
        private NodeLayer space;
        /// <summary>
        /// Backs LocalPosition, while localPosition backs Position; the field names are crossed,
        /// and rotation and localRotation are crossed the same way.
        /// </summary>
        private Vector3 position;
        private Quaternion rotation;
        private string name;
        private ISceneNode parent;
        private Rect bounds;
        private Vector3 localPosition;
        private NodeRigidbody state;
        private Quaternion localRotation;
        /// <summary>
        /// Nothing here assigns it, so it stays Vector3.zero, and both rotations stay the all-zero
        /// Quaternion rather than identity.
        /// </summary>
        private Vector3 scale;
        private bool visible;
        private float firstAmount;
        private float secondAmount;
        private float thirdAmount;
        private float fourthAmount;
        private float fifthAmount;
        private float sixthAmount;

        public event Action<bool> BS {
            add {
                this.stateChanged += value;
            } remove {
                this.stateChanged -= value;
            }
        }

        /// <summary>
        /// Animation gets a NullNodeAnimation, while GameObject, Rigidbody and CS are never
        /// assigned in this class and keep their default values.
        /// </summary>
        public NullSceneNode() {
            // Children start as an empty list, so Children is never null.
            this.Animation = new NullNodeAnimation();
            this.Children = new List<ISceneNode>();
        }

        /// <summary>
        /// Holds nothing to release, so it can be called any number of times.
        /// </summary>
        public void Dispose() {
        }

        public GameObject GameObject {
            get { return this.gameObject;}
            private set { this.gameObject = value;}
        }

        public INodeAnimation Animation {
            get { return this.manager;}
            private set { this.manager = value;}
        }

        public IList<ISceneNode> Children {
            get { return this.children;}
            private set { this.children = value;}
        }

        /// <summary>
        /// Defaults to false, and neither Enable nor Disable changes it; Visible likewise keeps its
        /// value through Show and Hide.
        /// </summary>
        public bool Enabled {
            get { return this.flag;}
            set { this.flag = value;}
        }

        public NodeLayer Layer {
            get { return this.space;}
            set { this.space = value;}
        }

        public Vector3 LocalPosition {
            get { return this.position;}
            set { this.position = value;}
        }

        public Quaternion LocalRotation {
            get { return this.rotation;}
            set { this.rotation = value;}
        }

        public string Name {
            get { return this.name;}
            set { this.name = value;}
        }

        public ISceneNode Parent {
            get { return this.parent;}
            set { this.parent = value;}
        }

        public Rect CS {
            get { return this.bounds;}
            private set { this.bounds = value;}
        }

        public Vector3 Position {
            get { return this.localPosition;}
            set { this.localPosition = value;}
        }

        public NodeRigidbody Rigidbody {
            get { return this.state;}
            private set { this.state = value;}
        }

        public Quaternion Rotation {
            get { return this.localRotation;}
            set { this.localRotation = value;}
        }

        public Vector3 LocalScale {
            get { return this.scale;}
            set { this.scale = value;}
        }

        public bool Visible {
            get { return this.visible;}
            set { this.visible = value;}
        }

        public float X {
            get { return this.firstAmount;}
            set { this.firstAmount = value;}
        }

        public float Y {
            get { return this.secondAmount;}
            set { this.secondAmount = value;}
        }

        public float Z {
            get { return this.thirdAmount;}
            set { this.thirdAmount = value;}
        }

        public bool StillExists {
            get { return false;}
        }

        public float LocalX {
            get { return this.fourthAmount;}
            set { this.fourthAmount = value;}
        }

        public float LocalY {
            get { return this.fifthAmount;}
            set { this.fifthAmount = value;}
        }

        public float LocalZ {
            get { return this.sixthAmount;}
            set { this.sixthAmount = value;}
        }

        /// <summary>
        /// A is constrained to Component, a reference type, so default(A) is null and no component
        /// is created.
        /// </summary>
        public A AddComponent<A>() where A : Component {
            return default(A);
        }

        public void Destroy(float a = 0f) {
        }

        /// <summary>
        /// The delay argument is ignored, Enabled keeps its value, and the same node is returned so
        /// that calls can be chained.
        /// </summary>
        public ISceneNode Disable(float a = 0f) {
            return this;
        }

        public ISceneNode Enable(float a = 0f) {
            return this;
        }

        /// <summary>
        /// Never calls the action, even when entries have been added to Children through its IList.
        /// </summary>
        public void ForAllChildren(Action<ISceneNode> a) {
        }

        public ISceneNode Hide() {
            return this;
        }

        /// <summary>
        /// Leaves Children unchanged and does not touch the given node's Parent.
        /// </summary>
        public void RemoveChild(ISceneNode a) {
        }

        public ISceneNode Show() {
            return this;
        }
    }
}
