using System;
using System.Collections.Generic;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Base scene node over one GameObject: transform values, a two-way parent/child link, and
    /// disposal that destroys the GameObject.
    /// </summary>
    public abstract class SD : QD, IEquatable<SD>
    {
        private CM animation;
        private List<QD> children;
        private bool disposed;
        private GameObject gameObject;
        private QD parent;

        protected bool childrenOnSameLayer;

        protected SD()
        {
        }

        protected SD(GameObject gameObject)
        {
            LL = gameObject;
        }

        protected SD(GameObject gameObject, string name = null, WJ layer = null, bool childrenOnSameLayer = false)
        {
            this.childrenOnSameLayer = childrenOnSameLayer;
            LL = gameObject;
            if (!string.IsNullOrEmpty(name))
            {
                gameObject.name = name;
            }
            PL = layer ?? new WJ();
        }

        public CM ML
        {
            get
            {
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

        public IList<QD> NL
        {
            get { return children; }
        }

        public virtual bool OL
        {
            get { return gameObject.activeInHierarchy; }
            set
            {
                if (CM)
                {
                    gameObject.SetActive(value);
                }
            }
        }

        public GameObject LL
        {
            get { return gameObject; }
            protected set
            {
                if (gameObject != null)
                {
                    throw new InvalidOperationException("You can't change the GameObject an Instance refers to.");
                }
                gameObject = value;
            }
        }

        public WJ PL
        {
            get { return new WJ(gameObject.layer); }
            set
            {
                if (childrenOnSameLayer)
                {
                    foreach (Transform t in gameObject.GetComponentsInChildren<Transform>(true))
                    {
                        t.gameObject.layer = value;
                    }
                }
                gameObject.layer = value;
            }
        }

        public virtual Vector3 QL
        {
            get { return LL.transform.localPosition; }
            set { LL.transform.localPosition = value; }
        }

        public Quaternion RL
        {
            get { return LL.transform.localRotation; }
            set { LL.transform.localRotation = value; }
        }

        public Vector3 YL
        {
            get { return LL.transform.localScale; }
            set { LL.transform.localScale = value; }
        }

        public float ZL
        {
            get { return QL.x; }
            set { QL = new Vector3(value, QL.y, QL.z); }
        }

        public float AM
        {
            get { return QL.y; }
            set { QL = new Vector3(QL.x, value, QL.z); }
        }

        public float BM
        {
            get { return QL.z; }
            set { QL = new Vector3(QL.x, QL.y, value); }
        }

        public string TL
        {
            get { return LL.name; }
            set { gameObject.name = value; }
        }

        public QD UL
        {
            get { return parent; }
            set
            {
                if (parent != null && parent.Equals(value))
                {
                    return;
                }

                QD p = parent;
                parent = null;
                if (p != null)
                {
                    p.OM(this);
                }

                parent = value;

                if (parent == null)
                {
                    gameObject.transform.parent = null;
                }
                else
                {
                    gameObject.transform.parent = parent.LL.transform;
                    SD node = parent as SD;
                    if (node != null)
                    {
                        node.HM(this);
                    }
                }
            }
        }

        public virtual Vector3 VL
        {
            get { return LL.transform.position; }
            set { LL.transform.position = value; }
        }

        public KN WL
        {
            get
            {
                Rigidbody body = LL.GetComponent<Rigidbody>();
                if (body != null)
                {
                    return new KN(body);
                }

                throw new MissingComponentException<Rigidbody>(TL);
            }
        }

        public Quaternion XL
        {
            get { return LL.transform.rotation; }
            set { LL.transform.rotation = value; }
        }

        public bool CM
        {
            get { return LL != null; }
        }

        public bool DM
        {
            get { return LL.GetComponent<Renderer>().enabled; }
            set { LL.GetComponent<Renderer>().enabled = value; }
        }

        public float EM
        {
            get { return VL.x; }
            set { VL = new Vector3(value, VL.y, VL.z); }
        }

        public float FM
        {
            get { return VL.y; }
            set { VL = new Vector3(VL.x, value, VL.z); }
        }

        public float GM
        {
            get { return VL.z; }
            set { VL = new Vector3(VL.x, VL.y, value); }
        }

        public virtual void HM(QD child)
        {
            if (children == null)
            {
                children = new List<QD>();
            }

            if (children.Contains(child))
            {
                return;
            }

            children.Add(child);

            child.UL = this;
        }

        public A IM<A>() where A : Component
        {
            return LL.AddComponent<A>();
        }

        public virtual void JM(float a = 0f)
        {
            if (gameObject != null)
            {
                UnityEngine.Object.Destroy(gameObject, a);
            }
        }

        public virtual QD KM(float a = 0f)
        {
            if (a == 0f)
            {
                OL = false;
            }
            else
            {
                NJ.AB(a).BB(delegate { OL = false; });
            }

            return this;
        }

        public virtual void Dispose()
        {
            if (disposed) return;

            disposed = true;

            RM();

            if (LL == null) return;

            UnityEngine.Object.Destroy(LL);
        }

        public virtual QD LM(float a = 0f)
        {
            if (a == 0f)
            {
                OL = true;
            }
            else
            {
                NJ.AB(a).BB(delegate { OL = true; });
            }

            return this;
        }

        public void MM(Action<QD> a)
        {
            if (children == null || children.Count == 0)
            {
                return;
            }

            foreach (QD child in children)
            {
                a(child);
            }
        }

        public virtual QD NM()
        {
            DM = false;
            return this;
        }

        public void OM(QD a)
        {
            if (children == null || children.Count == 0)
            {
                return;
            }

            children.Remove(a);

            a.UL = null;
        }

        public virtual QD PM()
        {
            DM = true;
            return this;
        }

        protected void QM()
        {
            if (children == null || children.Count == 0)
            {
                return;
            }

            foreach (QD child in children)
            {
                if (child != null)
                {
                    child.Dispose();
                }
            }
        }

        protected virtual void RM()
        {
        }

        public bool Equals(SD other)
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
            return obj is SD && Equals((SD)obj);
        }

        public override int GetHashCode()
        {
            return gameObject.GetHashCode();
        }

        public static bool HR(SD a, SD b)
        {
            return object.Equals(a, b);
        }

        public static bool IR(SD a, SD b)
        {
            return !object.Equals(a, b);
        }

        public static bool operator ==(SD a, SD b)
        {
            return HR(a, b);
        }

        public static bool operator !=(SD a, SD b)
        {
            return IR(a, b);
        }

        private sealed class Clips : CM
        {
            private readonly Dalvitro.Unity.Widgets.Animation animation;

            public Clips(Dalvitro.Unity.Widgets.Animation animation)
            {
                this.animation = animation;
            }

            public Dalvitro.Unity.Widgets.IAnimationClip AB { get { return animation.DefaultClip; } }

            public bool BB { get { return animation.HasDefaultClip; } }

            public Dalvitro.Unity.Widgets.IAnimationClip get_FB(string name) { return animation[name]; }

            public Dalvitro.Unity.Widgets.IAnimationClip GB(UnityEngine.AnimationClip animationClip) { return animation.AddClip(animationClip); }

            public void HB(float delay = 0f) { animation.Stop(delay); }
        }
    }
}
