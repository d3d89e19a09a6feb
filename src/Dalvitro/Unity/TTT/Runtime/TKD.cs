/*
 * Wraps a mesh object that remembers its home pose and reports collisions through the BQ event.
 * The constructor creates the GameObject, attaches mesh and renderer, then a child collider object
 * sized from the renderer bounds, and finally calls UN to reset everything. That order matters:
 * the collider reads meshRenderer, and UN needs both the renderer and the collider. EQ and HV
 * switch the collider off and on, and IV swaps the shader on the renderer's material.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using UnityEngine;

    public sealed class TKD : SD {
        private readonly Quaternion worldRotation;

        private readonly Material material;

        private readonly Vector3 homePosition;

        private readonly Quaternion homeRotation;

        /// <summary>
        /// Starts as an empty delegate, so collided(this) is safe to call with no subscribers.
        /// </summary>
        private Action<TKD> collided = delegate {};

        private BoxCollider boxCollider;

        private MeshRenderer meshRenderer;

        private QD collisionObject;

        public QD GV
        {
            get { return collisionObject; }
            private set { collisionObject = value; }
        }

        public event Action<TKD> BQ
        {
            add { collided += value; }
            remove { collided -= value; }
        }

        public TKD(
            string name,
            QD parent,
            Mesh mesh,
            Vector3 localPosition,
            Quaternion localRotation,
            Material material,
            Quaternion worldRotation,
            WJ layerObject = null)
        {
            this.worldRotation = worldRotation;
            this.homePosition = localPosition;
            this.homeRotation = localRotation;
            this.material = material;
            var go = new GameObject(name);
            // The layer is derived from layerObject, which defaults to null.
            go.layer = WJ.EB(VJ.AB(layerObject));
            base.AL = go;
            base.JL = parent;
            this.SetMesh(mesh);
            this.SetupRenderer();
            this.CreateCollider();
            this.UN();
        }

        /// <summary>
        /// Builds a material on shader LB, with the given texture as _MainTex and XQ.WQ.SB as
        /// _LightMap.
        /// </summary>
        public static Material FV(Texture texture)
        {
            var shader = XQ.EP.LB;
            var material = new Material(shader);
            material.SetTexture("_MainTex", texture);
            material.SetTexture("_LightMap", XQ.WQ.SB);
            return material;
        }

        public void LO()
        {
            ZJ.JB(this, null, iTween.EaseType.linear, null, null, null, 0.3f, null, 8f, null, null, iTween.LoopType.none, null, null);
        }

        public void EQ()
        {
            boxCollider.enabled = false;
        }

        public void HV()
        {
            boxCollider.enabled = true;
        }

        public void UN()
        {
            ZJ.XB(this, true);
            base.KL = homePosition;
            base.ML = homeRotation;
            base.NL = TL.EB;
            // Reassigning the original material drops the per-renderer copy that IV's access to
            // .material creates, undoing its shader swap.
            this.meshRenderer.materials = new[] { material };
            this.HV();
        }

        public TKD IV()
        {
            // Unity's renderer.material returns an instance for this renderer, so the shared
            // material keeps its shader. Returns this for chaining.
            meshRenderer.material.shader = XQ.EP.JB;
            return this;
        }

        private void CreateCollider()
        {
            GV = XQ.BP.DB.BB(Vector3.zero, null, null, null, null, null, null, false);
            GV.AL.transform.parent = base.AL.transform;
            GV.AL.transform.localPosition = Vector3.zero;
            boxCollider = GV.YL<BoxCollider>();
            // The collider child is given the worldRotation passed to the constructor through HL.
            GV.HL = this.worldRotation;
            // Any hit on the child raises BQ with this instance; the hit object and the vector are
            // ignored.
            RK.CB(GV, delegate(QD q, Vector3 n) {
                    collided(this);
                });
            var size = meshRenderer.bounds.size;
            // The new size ignores the old one. x comes from the bounds' x and z through GK.SB and
            // GK.TB, y is fixed at 0.8 and z at 0.
            boxCollider.size = LK.GB(boxCollider.size, (float x, float y, float z) => new Vector3(GK.TB(GK.SB(size.x) + GK.SB(size.z)), 0.8f, 0f));
        }

        private void SetMesh(Mesh mesh)
        {
            var mf = base.YL<MeshFilter>();
            mf.mesh = mesh;
        }

        private void SetupRenderer()
        {
            meshRenderer = base.YL<MeshRenderer>();
            meshRenderer.castShadows = false;
            meshRenderer.receiveShadows = false;
            meshRenderer.useLightProbes = false;
            meshRenderer.materials = new[] { material };
        }
    }
}
