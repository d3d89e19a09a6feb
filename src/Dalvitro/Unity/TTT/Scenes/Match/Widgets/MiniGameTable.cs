/*
 * Builds a table whose model comes from tableIndex but whose top, leg and occlusion textures come
 * from textureTable, so one model can show another table's textures. It has no net material. It
 * retains two materials and releases them in OnDispose before the base disposal.
 */
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class MiniGameTable : Instance
    {
        private readonly IMaterialis tableMaterial;
        private readonly IMaterialis occlusionMaterial;

        public MiniGameTable(int tableIndex, int textureTable)
        {
            GameObject = Assets.Models.Tables.Table(tableIndex).Instantiate(Vector3.zero, layer:Layers.Table).GameObject;

            GameObject.GetComponentsInChildren<Renderer>().ForEach(r => { r.sharedMaterial.renderQueue = RenderQueue.Table;  });

            tableMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Tables.Table(textureTable)).Retain();
            this.AddMaterial(tableMaterial, "TABLETOP");
            this.AddMaterial(tableMaterial, "TABLELEGS");
            // This loop runs before the occlusion model is added, so that model gets Layers.Table
            // from its own Instantiate call instead.
            foreach (var renderer in GameObject.GetComponentsInChildren<Renderer>())
            {
                renderer.gameObject.layer = Layers.Table;
            }

            var reflection = Assets.Models.Tables.Occlusion.Instantiate(new Vector3(0, 0.01f, 0), layer: Layers.Table, name: "Occlusion", parent: this);
            // The occlusion texture is requested at 256 by 256 and gets its own render queue.
            occlusionMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Tables.Occlusion(textureTable, 256, 256)).Retain();
            occlusionMaterial.Material.renderQueue = RenderQueue.TableOcclusion;
            reflection.AddMaterial(occlusionMaterial);
        }

        protected override void OnDispose()
        {
            occlusionMaterial.ReleaseIfNotNull();
            tableMaterial.ReleaseIfNotNull();
            base.OnDispose();
        }
    }
}
