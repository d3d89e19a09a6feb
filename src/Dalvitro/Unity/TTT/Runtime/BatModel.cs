/*
 * Builds a bat from a prefab chosen by model index and keeps three child meshes (handle, rubber
 * and skin) in step with a model index and a design number. The constructor instantiates the
 * prefab under this element, finds the three children, builds two material instances and applies
 * them. SetModel swaps the meshes, and SetDesign changes the surface texture and which of rubber
 * or skin is shown. The handle has its own material, rubber and skin share the surface material,
 * and both materials go back to the pool on destroy.
 */
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public class BatModel : SceneElement
    {
        private readonly string m_Name;
        private MaterialInstance m_SurfaceMaterial;
        private Element m_Handle;
        private MaterialInstance m_HandleMaterial;
        protected Element m_InnerBat;
        private int m_RenderQueue;
        private Element m_Rubber;
        private Element m_Skin;
        private int m_ModelIndex;
        private int m_Design;

        /// <summary>
        /// Layer must be set before CreateModel, which hands it to the prefab and children.
        /// RenderQueue must be set after it, because its setter writes into the materials that
        /// CreateModel builds.
        /// </summary>
        public BatModel(int batId, int design, UnityEngine.Vector3 position, string name, string suffix = null, RenderLayer layer = null)
        {
            ModelIndex = BatCatalogue.Get(batId).ModelIndex;
            Design = design;
            // For example, name "Bat" with suffix "Left" gives "Bat_Left", while a null or empty
            // suffix leaves "Bat".
            m_Name = string.Concat(name, StringUtility.IsNullOrEmpty(suffix) ? string.Empty : string.Concat("_", suffix));
            OwnsGameObject = true;
            GameObject = new UnityEngine.GameObject();
            GameObject.name = m_Name;
            GameObject.transform.position = position;
            Layer = layer ?? Layers.Default;
            CreateModel();
            RenderQueue = RenderQueues.Bat;
        }

        public int ModelIndex
        {
            get
            {
                return m_ModelIndex;
            }
            private set
            {
                m_ModelIndex = value;
            }
        }

        public Element InnerBat
        {
            get
            {
                return m_InnerBat;
            }
        }

        public int RenderQueue
        {
            get
            {
                return m_RenderQueue;
            }
            set
            {
                m_RenderQueue = value;
                m_HandleMaterial.RenderQueue = m_RenderQueue;
                m_SurfaceMaterial.RenderQueue = m_RenderQueue;
            }
        }

        public int Design
        {
            get
            {
                return m_Design;
            }
            private set
            {
                m_Design = value;
            }
        }

        /// <summary>
        /// Always reapplies the design and materials, even when the design number is unchanged. The
        /// meshes are reloaded for the current model index.
        /// </summary>
        public void SetDesign(int design)
        {
            Design = design;
            ApplyDesign();
            ((ObjectElement)m_Handle).GameObject.GetComponent<UnityEngine.MeshFilter>().mesh = ResourceManager.Meshes.Bats.Handle(ModelIndex);
            ((ObjectElement)m_Rubber).GameObject.GetComponent<UnityEngine.MeshFilter>().mesh = ResourceManager.Meshes.Bats.Rubber(ModelIndex);
            ((ObjectElement)m_Skin).GameObject.GetComponent<UnityEngine.MeshFilter>().mesh = ResourceManager.Meshes.Bats.Skin(ModelIndex);
            ApplyMaterials();
        }

        /// <summary>
        /// Returns early on an unchanged index, so no meshes or materials are touched. Otherwise
        /// the same child objects, held by reference, get new meshes in place; the prefab is not
        /// instantiated again.
        /// </summary>
        public virtual void SetModel(int modelIndex)
        {
            if (ModelIndex == modelIndex)
            {
                return;
            }

            ModelIndex = modelIndex;
            ((ObjectElement)m_Handle).GameObject.GetComponent<UnityEngine.MeshFilter>().mesh = ResourceManager.Meshes.Bats.Handle(modelIndex);
            ((ObjectElement)m_Rubber).GameObject.GetComponent<UnityEngine.MeshFilter>().mesh = ResourceManager.Meshes.Bats.Rubber(modelIndex);
            ((ObjectElement)m_Skin).GameObject.GetComponent<UnityEngine.MeshFilter>().mesh = ResourceManager.Meshes.Bats.Skin(modelIndex);
            ApplyMaterials();
        }

        /// <summary>
        /// This and GetShader are called from CreateModel during the base constructor. An override
        /// therefore runs before a derived constructor body and must not rely on fields that body
        /// sets.
        /// </summary>
        protected virtual UnityEngine.Vector3 GetInnerBatOffset()
        {
            return UnityEngine.Vector3.zero;
        }

        protected virtual UnityEngine.Shader GetShader()
        {
            return ResourceManager.Shaders.Effects.Bat;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            Pool.Release<MaterialInstance>(m_SurfaceMaterial);
            Pool.Release<MaterialInstance>(m_HandleMaterial);
        }

        private void CreateModel()
        {
            Prefab batPrefab = ResourceManager.Prefabs.Bat(ModelIndex);
            int batNumber;
            string innerName = string.Concat(m_Name, "_InnerBat");

            m_InnerBat = batPrefab.Instantiate(GetInnerBatOffset(), null, null, Layer, innerName, this, null, true);

            // Child names are one-based with two digits: model index 0 looks for bat01_handle, and
            // index 11 looks for bat12_handle.
            batNumber = ModelIndex + 1;
            m_Handle = ElementTools.FindChild(m_InnerBat, StringUtility.Format("bat{0:00}_handle", new object[] { batNumber }));
            m_Rubber = ElementTools.FindChild(m_InnerBat, StringUtility.Format("bat{0:00}_rubber", new object[] { batNumber }));
            m_Skin = ElementTools.FindChild(m_InnerBat, StringUtility.Format("bat{0:00}_skin", new object[] { batNumber }));

            // The children are renamed after lookup, so later code reaches them through these
            // fields rather than by finding them by name again.
            m_Handle.Name = "Handle";
            m_Rubber.Name = "Rubber";
            m_Skin.Name = "Skin";

            m_Handle.Layer = Layer;
            m_Rubber.Layer = Layer;
            m_Skin.Layer = Layer;

            m_HandleMaterial = new MaterialBuilder(GetShader(), null).Build();
            m_SurfaceMaterial = new MaterialBuilder(GetShader(), null).Build();

            ApplyMaterials();
        }

        private void ApplyDesign()
        {
            // Design 0 shows the rubber with a texture picked by model index. Any other design
            // shows the skin with a texture picked by the design number itself. Both paths reapply
            // the stored render queue to the shared surface material.
            if (Design == 0)
            {
                m_Skin.Hide(0.0f);
                m_Rubber.Show(0.0f);
                m_SurfaceMaterial.SetMainTexture(ResourceManager.Textures.Bats.Rubber(ModelIndex));
                m_SurfaceMaterial.RenderQueue = m_RenderQueue;
                return;
            }

            m_Rubber.Hide(0.0f);
            m_Skin.Show(0.0f);
            m_SurfaceMaterial.SetMainTexture(ResourceManager.Textures.Bats.Skin(Design));
            m_SurfaceMaterial.RenderQueue = m_RenderQueue;
        }

        private void ApplyHandleTexture()
        {
            m_HandleMaterial.SetMainTexture(ResourceManager.Textures.Bats.Handle(ModelIndex));
        }

        /// <summary>
        /// Reattaches both materials, then sets the handle texture and the design, so it serves
        /// both construction and later mesh swaps.
        /// </summary>
        private void ApplyMaterials()
        {
            ElementTools.SetMaterial(m_Handle, m_HandleMaterial);
            ElementTools.SetMaterial(m_Rubber, m_SurfaceMaterial);
            ElementTools.SetMaterial(m_Skin, m_SurfaceMaterial);
            ApplyHandleTexture();
            ApplyDesign();
        }
    }
}
