/*
 * Builds a GameObject that shows a ball mesh with one material, plus a child group holding a box
 * collider that sets its hit area. The constructor adds the mesh filter, then the renderer, then
 * the collider, whose size comes from the renderer bounds. Finally, HideForever puts the object in
 * its rest pose. Hide and Reveal only switch the collider, while HideForever restores position,
 * rotation, scale and material. Destruction of the collider group is reported to subscribers of
 * Destroyed.
 */
using System;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class BallUIRenderer : GameObjectHolder
    {
        /// <summary>
        /// Rotation applied to the collider group, not to the mesh.
        /// </summary>
        private readonly Quaternion m_targetOrientation;
        private readonly Material m_material;
        private readonly Vector3 m_targetPosition;
        /// <summary>
        /// Rotation the object returns to in HideForever.
        /// </summary>
        private readonly Quaternion m_basisOrientation;
        private Action<BallUIRenderer> m_onDestroyed;

        private BoxCollider m_boxCollider;
        private MeshRenderer m_meshRenderer;
        
        private MiniWorldGroup m_group;

        public event Action<BallUIRenderer> Destroyed
        {
            add { m_onDestroyed += value; }
            remove { m_onDestroyed -= value; }
        }

        public MiniWorldGroup Group
        {
            get { return m_group; }
            private set { m_group = value; }
        }

        public BallUIRenderer(string p_name, MiniWorldGroup p_parent, Mesh p_mesh, Vector3 p_targetPosition, Quaternion p_basisOrientation, Material p_material, Quaternion p_targetOrientation, Layer p_layer = null) : base()
        {
            // Starts with a no-op handler, so OnGroupDestroyed can invoke the delegate even with
            // no subscribers.
            m_onDestroyed = Callback;
            m_targetOrientation = p_targetOrientation;
            m_targetPosition = p_targetPosition;
            m_basisOrientation = p_basisOrientation;
            m_material = p_material;

            GameObject gameObject = new GameObject(p_name);
            gameObject.layer = Layer.ToIndex(LayerExtension.AsLayer(p_layer));
            gameObject_ = gameObject;
            parent = p_parent;

            // Order matters: InitCollider reads m_meshRenderer bounds, and HideForever needs both
            // the renderer and the collider.
            SetMesh(p_mesh);
            InitMeshRenderer();
            InitCollider();
            HideForever();
        }

        public static Material CreateMaterial(Texture p_texture)
        {
            Shader shader = Assets.Shaders.Lightmapped;
            Material material = new Material(shader);
            
            material.SetTexture("_MainTex", p_texture);
            material.SetTexture("_LightMap", Assets.Textures.Blank);
            
            return material;
        }
        
        public void Show()
        {
            Tween.Move(this, null, iTween.EaseType.linear, null, null, null, 0.3f, null, 8f, null, null, iTween.LoopType.none, null, null);
        }

        public void Hide()
        {
            // Only disables hit testing; the mesh stays visible.
            m_boxCollider.enabled = false;
        }

        public void Reveal()
        {
            m_boxCollider.enabled = true;
        }
        
        public void HideForever()
        {
            // Tweens are stopped before the reset, so a running Show tween cannot move the object
            // off its rest pose afterwards.
            Tween.Stop(this, true);
            LocalPosition = m_targetPosition;
            Rotation = m_basisOrientation;
            LocalScale = Vectors.One;
            // Reassigns the original material, which drops any shader swapped in by
            // ApplyLightedMaterial.
            m_meshRenderer.materials = new Material[] { m_material };
            Reveal();
        }

        public BallUIRenderer ApplyLightedMaterial()
        {
            // Reading Renderer.material gives this renderer its own material instance, so
            // m_material keeps its shader. Returns this for chaining.
            m_meshRenderer.material.shader = Assets.Shaders.Lit;
            return this;
        }

        void InitCollider()
        {
            // The collider sits on a child group at the local origin, so it can take
            // m_targetOrientation without rotating the mesh.
            Group = Assets.Prefabs.Group.Create(Vector3.zero, null, null, null, null, null, null, false);
            Group.gameObject_.transform.parent = gameObject_.transform;
            Group.gameObject_.transform.localPosition = Vector3.zero;
            m_boxCollider = Group.AddComponent<BoxCollider>();
            Group.LocalRotation = m_targetOrientation;

            WorldNodes.OnDestroyed(Group, new DestroyedHandler(OnGroupDestroyed));
            // The collider width is the diagonal of the world-space bounds in x and z, with height
            // 0.8 and depth 0; the lambda ignores the old size. Example: bounds of 3 in x and 4 in
            // z give a width of 5.
            Vector3 originalSize = m_meshRenderer.bounds.size;
            m_boxCollider.size = VectorUtil.Rebuild(m_boxCollider.size, (x, y, z) => new Vector3(MathUtil.Root(MathUtil.Square(originalSize.x) + MathUtil.Square(originalSize.z)), 0.8f, 0f));
        }


        void SetMesh(Mesh p_mesh)
        {
            MeshFilter meshFilter = AddComponent<MeshFilter>();
            meshFilter.mesh = p_mesh;
        }

        void InitMeshRenderer()
        {
            m_meshRenderer = AddComponent<MeshRenderer>();
            m_meshRenderer.castShadows = false;
            m_meshRenderer.receiveShadows = false;
            m_meshRenderer.useLightProbes = false;
            m_meshRenderer.materials = new Material[] { m_material };
        }

        private static void Callback(BallUIRenderer p_ballRenderer)
        {
        }

        private void OnGroupDestroyed(MiniWorldGroup p_group, Vector3 p_localPosition)
        {
            // Reports this renderer, not the group, to Destroyed subscribers.
            m_onDestroyed.Invoke(this);
        }
    }
}
