/*
 * Builds a generic table for the given index from model, table, leg, net and occlusion assets, all
 * on the table layer. Every material it creates is retained and released in OnDispose before base
 * disposal. The index decides whether the legs share the tabletop material or get their own.
 */
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class Table : Instance
    {
        public Table(int index)
        {
            GameObject = Assets.Models.Tables.Table(index).Instantiate(Vector3.zero, layer: Layers.Table).GameObject;
            GameObject.GetComponentsInChildren<Renderer>().ForEach(r => { r.sharedMaterial.renderQueue = RenderQueue.Table;  });

            tableMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Tables.Table(index)).Retain();
            this.AddMaterial(tableMaterial, "TABLETOP");
            // Indices above 1 reuse tableMaterial for the legs. An index of 1, 0 or lower gets a
            // separate TableLegs texture, and only then is legMaterial non-null, which is why
            // OnDispose uses ReleaseIfNotNull.
            if (index > 1)
            {
                this.AddMaterial(tableMaterial, "TABLELEGS");
            }
            else
            {
                legMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Tables.TableLegs(index)).Retain();
                this.AddMaterial(legMaterial, "TABLELEGS");
            }

            netMaterial =
                new Materialis(Assets.Shaders.AlphaSelfIllumColourCombine, Assets.Textures.Tables.Nets(index))
                    .Retain();
            netMaterial.Material.renderQueue = RenderQueue.NetAssembly;
            this.AddMaterial(netMaterial, "NET");

            // This loop covers only the table model's renderers; the occlusion model below takes
            // its layer from its Instantiate call.
            foreach (var renderer in GameObject.GetComponentsInChildren<Renderer>())
            {
                renderer.gameObject.layer = Layers.Table;
            }

            var reflection =
                Assets.Models.Tables.Occlusion.Instantiate(new Vector3(0, 0.01f, 0), layer: Layers.Table,
                    name: "Occlusion", parent: this);
            // The occlusion texture is 256 by 256, half the size that LondonOlympicTable requests.
            occlusionMaterial =
                new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Tables.Occlusion(index, 256, 256))
                    .Retain();
            occlusionMaterial.Material.renderQueue = RenderQueue.TableOcclusion;
            reflection.AddMaterial(occlusionMaterial);
        }

        private readonly IMaterialis legMaterial;
        private readonly IMaterialis netMaterial;
        private readonly IMaterialis occlusionMaterial;
        private readonly IMaterialis tableMaterial;

        protected override void OnDispose()
        {
            netMaterial.ReleaseIfNotNull();
            legMaterial.ReleaseIfNotNull();
            occlusionMaterial.ReleaseIfNotNull();
            tableMaterial.ReleaseIfNotNull();
            base.OnDispose();
        }
    }
}
