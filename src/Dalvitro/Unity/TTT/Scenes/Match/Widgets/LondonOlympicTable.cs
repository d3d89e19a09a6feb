/*
 * Builds the London Olympic table model at the origin on the table layer and dresses it with
 * retained materials for top, legs and surface, for the net, and for a separate occlusion model.
 * Each material is created with Retain in a helper and released in OnDispose before base disposal
 * runs. Every child's shared material gets the Table render queue first, then the net and
 * occlusion materials are given their own queues.
 */
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class LondonOlympicTable : Instance
    {
        public LondonOlympicTable(int index)
        {
            GameObject = Assets.Models.Tables.Table(index).Instantiate(Vector3.zero, layer: Layers.Table).GameObject;

            // Setting renderQueue on sharedMaterial changes the material asset used by every
            // renderer that shares it, not just the renderers of this table.
            GameObject.GetComponentsInChildren<Renderer>().ForEach(r => { r.sharedMaterial.renderQueue = RenderQueue.Table; });

            AssignTableMaterial(index);
            AssignNetMaterial(index);
            // This loop runs before AssignOcclusionMaterial, so it covers only the table model's
            // renderers; the occlusion object gets its layer from the Instantiate argument
            // instead.
            foreach (var renderer in GameObject.GetComponentsInChildren<Renderer>())
            {
                renderer.gameObject.layer = Layers.Table;
            }
            AssignOcclusionMaterial(index);
        }

        /// <summary>
        /// These fields are not readonly because they are assigned in helper methods, and C# allows
        /// readonly fields to be assigned only in a constructor or initializer.
        /// </summary>
        private IMaterialis netMaterial;
        private IMaterialis occlusionMaterial;

        private IMaterialis tableMaterial;

        protected override void OnDispose()
        {
            netMaterial.ReleaseIfNotNull();
            occlusionMaterial.ReleaseIfNotNull();
            tableMaterial.ReleaseIfNotNull();
            base.OnDispose();
        }

#region changing texture/material stuff

        private void AssignNetMaterial(int index)
        {
            netMaterial =
                new Materialis(Assets.Shaders.AlphaSelfIllumColourCombine, Assets.Textures.Tables.Nets(index))
                    .Retain();
            netMaterial.Material.renderQueue = RenderQueue.NetAssembly;
            this.AddMaterial(netMaterial, "TABLE/NET");
        }

        private void AssignOcclusionMaterial(int index)
        {
            // The occlusion object is parented to this table and raised 0.01 on Y, and its texture
            // is requested at 512 by 512.
            var gameObject =
                Assets.Models.Tables.Reflection.Instantiate(new Vector3(0, 0.01f, 0), layer: Layers.Table, name: "Occlusion", parent: this);
            occlusionMaterial =
                new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Tables.Occlusion(index, 512, 512))
                    .Retain();
            occlusionMaterial.Material.renderQueue = RenderQueue.TableOcclusion;
            gameObject.AddMaterial(occlusionMaterial);
        }

        private void AssignTableMaterial(int index)
        {
            tableMaterial =
                new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Tables.Table(index)).Retain();
            this.AddMaterial(tableMaterial, "TABLE/TABLETOP");
            this.AddMaterial(tableMaterial, "TABLE/TABLELEGS");
            this.AddMaterial(tableMaterial, "TABLE/TABLESURF");
            this.AddMaterial(tableMaterial, "TABLE_REFLECTION/TABLELEGS_REF");
            this.AddMaterial(tableMaterial, "TABLE_REFLECTION/TABLETOP_REF");
        }

#endregion
    }
}
