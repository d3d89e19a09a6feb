/*
 * Builds a folded table model for a table index, adds an occlusion overlay under it, and assigns
 * self-illuminated materials to named child parts. The index chooses both the parts and the
 * textures. The four materials are created and retained in the constructor and released in
 * OnDispose. The model's Animation, if it has one, is stopped on creation so the model stays still
 * until FoldDown or FoldUp plays a clip.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Animation = UnityEngine.Animation;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views
{
    public class FoldedTable: Instance
    {
        /// <summary>
        /// Set only when index is 0; for every other index it stays null.
        /// </summary>
        private readonly IMaterialis legMaterial;
        private readonly IMaterialis netMaterial;
        private readonly IMaterialis occlusionMaterial;
        private readonly IMaterialis tableMaterial;

        public FoldedTable(
            int index)
        {
            GameObject = Assets.Models.Tables.Folded(index).Instantiate(Vector3.zero, layer: Layers.Table).GameObject;

            var occlusion = Assets.Models.Tables.Occlusion.Instantiate(new Vector3(0, 0.01f, 0), layer: Layers.Table, parent: this);
            // Writes renderQueue on each renderer's shared material, so the change applies to that
            // material wherever else it is used.
            GameObject.GetComponentsInChildren<Renderer>().ForEach(r => r.sharedMaterial.renderQueue = RenderQueue.Table);

            tableMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Tables.Table(index)).Retain();
            
            occlusionMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Tables.OcclusionFolded(index)).Retain();
            occlusionMaterial.Material.renderQueue = RenderQueue.TableOcclusion;

            // The index 0 and index 6 models have differently named parts. Index 0 gets a separate
            // leg texture, while index 6 puts the table texture on its legs too. Other indexes get
            // only the occlusion and net materials.
            if (index == 0)
            {
                legMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Tables.TableLegs(0)).Retain();
                this.AddMaterial(tableMaterial, "TABLE_TOP");
                this.AddMaterial(tableMaterial, "ROTATOR/TABLE_TOP_FOLDING_SIDE");

                this.AddMaterial(legMaterial, "ROTATOR");
                this.AddMaterial(legMaterial, "TABLE_STATIC");
                this.AddMaterial(legMaterial, "LEGS_CONSTRAINED");
            }
            else if (index == 6)
            {
                this.AddMaterial(tableMaterial, "TABLE_FOLDED");
                this.AddMaterial(tableMaterial, "TABLELEGS");
                this.AddMaterial(tableMaterial, "TABLETOP");
            }

            occlusion.AddMaterial(occlusionMaterial);

            netMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumColourCombine, Assets.Textures.Tables.Nets(index)).Retain();
            netMaterial.Material.renderQueue = RenderQueue.NetAssembly;
            this.AddMaterial(netMaterial, "NET");

            // Puts every renderer under the model on the Table layer.
            foreach (var renderer in GameObject.GetComponentsInChildren<Renderer>())
                renderer.gameObject.layer = (int) Layers.Table;

            var animation = GameObject.GetComponent<Animation>();
            // Models without an Animation component skip the setup below.
            if (animation == null) return;

            animation.playAutomatically = false;
            animation.Stop();
        }

        public void FoldDown()
        {
            // Plays the clip on the main menu's table instance, not on this object's GameObject.
            Instances.MainMenu.Table.Animation["FoldDown"].Play();
        }

        public void FoldUp()
        {
            Instances.MainMenu.Table.Animation["FoldUp"].Play();
        }

        protected override void OnDispose()
        {
            tableMaterial.ReleaseIfNotNull();
            legMaterial.ReleaseIfNotNull();
            occlusionMaterial.ReleaseIfNotNull();
            netMaterial.ReleaseIfNotNull();
        }
    }
}
