/*
 * Builds the table from a prefab chosen by table index and a surface texture chosen by texture
 * index. It sets each renderer's shared material to the table render queue, puts a table material
 * on the TABLETOP and TABLELEGS parts, and moves every renderer to the table layer. It then adds
 * an occlusion child with its own material and render queue. Both materials created here go back
 * to the pool on destroy.
 */
using Lanrimex.Core;
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TableModel : SceneElement
    {
        private readonly MaterialInstance m_TableMaterial;
        private readonly MaterialInstance m_OcclusionMaterial;

        public TableModel(int tableIndex, int textureIndex)
        {
            Prefab tablePrefab = ResourceManager.Prefabs.Tables.Get(tableIndex);
            Element occlusion;
            const string kTable = "Table";

            GameObject = ((ObjectElement)tablePrefab.Instantiate(UnityEngine.Vector3.zero, null, null, Layers.Table, kTable, null, null, false)).GameObject;

            UnityEngine.Renderer[] renderers = GameObject.GetComponentsInChildren<UnityEngine.Renderer>();
            // Changing sharedMaterial alters the material used by every renderer that shares it,
            // not just this table's copy.
            EnumerableUtility.ForEach<UnityEngine.Renderer>(renderers, SetTableRenderQueue);

            m_TableMaterial = new MaterialBuilder(ResourceManager.Shaders.Table, ResourceManager.Textures.Tables.Surface(textureIndex), null).Build();
            ElementTools.SetMaterial(this, m_TableMaterial, "TABLETOP");
            ElementTools.SetMaterial(this, m_TableMaterial, "TABLELEGS");

            foreach (UnityEngine.Renderer renderer in GameObject.GetComponentsInChildren<UnityEngine.Renderer>())
            {
                renderer.gameObject.layer = RenderLayer.ToIndex(Layers.Table);
            }

            Prefab occlusionPrefab = ResourceManager.Prefabs.Tables.Occlusion;
            const string kOcclusion = "Occlusion";

            // The occlusion is parented to this table and raised 0.01 units on y.
            occlusion = occlusionPrefab.Instantiate(new UnityEngine.Vector3(0.0f, 0.01f, 0.0f), null, null, Layers.Table, kOcclusion, this, null, false);
            m_OcclusionMaterial = new MaterialBuilder(ResourceManager.Shaders.Sprite, ResourceManager.Textures.Tables.Occlusion(textureIndex, 256, 256), null).Build();
            m_OcclusionMaterial.Material.renderQueue = RenderQueues.Occlusion;
            ElementTools.SetMaterial(occlusion, m_OcclusionMaterial);
        }

        protected override void OnDestroy()
        {
            Pool.Release<MaterialInstance>(m_OcclusionMaterial);
            Pool.Release<MaterialInstance>(m_TableMaterial);
            base.OnDestroy();
        }

        private static void SetTableRenderQueue(UnityEngine.Renderer renderer)
        {
            renderer.sharedMaterial.renderQueue = RenderQueues.Table;
        }
    }
}
