using UnityEngine;
using System;
using System.Collections.Generic;

using Quaternion = UnityEngine.Quaternion;
using Rect = UnityEngine.Rect;

namespace Dalvitro.Unity.TTT.Runtime {
    /// <summary>
    /// Scene-node data with plain fields; most interface methods are empty or return this, and CM
    /// is always false.
    /// </summary>
    public class NH :QD, IDisposable, PD {
        private Action<bool> stateChanged = delegate {};
        private GameObject gameObject;
        private CM manager;
        private IList<QD> children;
        private bool flag;
        private WJ space;
        private Vector3 position;
        private Quaternion rotation;
        private string name;
        private QD parent;
        private Rect bounds;
        private Vector3 localPosition;
        private KN state;
        private Quaternion localRotation;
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

        public NH() {
            // Children start as an empty list, so NL is never null.
            this.ML = new EM();
            this.NL = new List<QD>();
        }

        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose() {
        }

        public GameObject LL {
            get { return this.gameObject;}
            private set { this.gameObject = value;}
        }

        public CM ML {
            get { return this.manager;}
            private set { this.manager = value;}
        }

        public IList<QD> NL {
            get { return this.children;}
            private set { this.children = value;}
        }

        public bool OL {
            get { return this.flag;}
            set { this.flag = value;}
        }

        public WJ PL {
            get { return this.space;}
            set { this.space = value;}
        }

        public Vector3 QL {
            get { return this.position;}
            set { this.position = value;}
        }

        public Quaternion RL {
            get { return this.rotation;}
            set { this.rotation = value;}
        }

        public string TL {
            get { return this.name;}
            set { this.name = value;}
        }

        public QD UL {
            get { return this.parent;}
            set { this.parent = value;}
        }

        public Rect CS {
            get { return this.bounds;}
            private set { this.bounds = value;}
        }

        public Vector3 VL {
            get { return this.localPosition;}
            set { this.localPosition = value;}
        }

        public KN WL {
            get { return this.state;}
            private set { this.state = value;}
        }

        public Quaternion XL {
            get { return this.localRotation;}
            set { this.localRotation = value;}
        }

        public Vector3 YL {
            get { return this.scale;}
            set { this.scale = value;}
        }

        public bool DM {
            get { return this.visible;}
            set { this.visible = value;}
        }

        public float EM {
            get { return this.firstAmount;}
            set { this.firstAmount = value;}
        }

        public float FM {
            get { return this.secondAmount;}
            set { this.secondAmount = value;}
        }

        public float GM {
            get { return this.thirdAmount;}
            set { this.thirdAmount = value;}
        }

        public bool CM {
            get { return false;}
        }

        public float ZL {
            get { return this.fourthAmount;}
            set { this.fourthAmount = value;}
        }

        public float AM {
            get { return this.fifthAmount;}
            set { this.fifthAmount = value;}
        }

        public float BM {
            get { return this.sixthAmount;}
            set { this.sixthAmount = value;}
        }

        /// <summary>
        /// Always returns the default value (null for components); there is no component lookup.
        /// </summary>
        public A IM<A>() where A : Component {
            return default(A);
        }

        public void JM(float a = 0f) {
        }

        public QD KM(float a = 0f) {
            return this;
        }

        public QD LM(float a = 0f) {
            return this;
        }

        public void MM(Action<QD> a) {
        }

        public QD NM() {
            return this;
        }

        public void OM(QD a) {
        }

        public QD PM() {
            return this;
        }
    }
}
