/*
 * Builds the nightclub table model with a net material and a tabletop material shared by the top,
 * legs, globe and surface. A separate alpha material covers the clear leg parts, and there is no
 * occlusion model. All three materials are retained when assigned and released in OnDispose before
 * base disposal.
 */
using Dalvitro.Unity;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
    public class TheEarthNightclubTable : Instance
    {
        public TheEarthNightclubTable(int index)
        {
            GameObject = Assets.Models.Tables.Table(index).Instantiate(Vector3.zero, layer: Layers.Table).GameObject;
            GameObject.GetComponentsInChildren<Renderer>().ForEach(r => { r.sharedMaterial.renderQueue = RenderQueue.Table;  });

            AssignTableMaterial(index);
			AssignNetMaterial(index);

            foreach (var renderer in GameObject.GetComponentsInChildren<Renderer>())
            {
                renderer.gameObject.layer = Layers.Table;
            }
        }

		protected override void OnDispose ()
		{
			netMaterial.ReleaseIfNotNull();
			tableMaterial.ReleaseIfNotNull();
			tableLegsMaterial.ReleaseIfNotNull();
			base.OnDispose ();
		}

		/// <summary>
		/// These fields are not readonly because they are set in the Assign helpers rather than in
		/// the constructor.
		/// </summary>
		private IMaterialis netMaterial;
		
		private IMaterialis tableMaterial;
		private IMaterialis tableLegsMaterial;

#region changing texture/material stuff

		private void AssignNetMaterial(int index)
		{
			netMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumColourCombine, Assets.Textures.Tables.Nets(index)).Retain();
			netMaterial.Material.renderQueue = RenderQueue.NetAssembly;
			this.AddMaterial(netMaterial, "TABLE/NET");
		}
		
		private void AssignTableMaterial(int index)
		{
			tableMaterial = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.Tables.Table(index)).Retain();
			// The clear leg parts use the AlphaSelfIllum shader with a TableLegs texture, while
			// the rest of the table uses SelfIllum.
			tableLegsMaterial = new Materialis(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Tables.TableLegs(index)).Retain();
			this.AddMaterial(tableMaterial, "TABLE/TABLETOP");
			this.AddMaterial(tableMaterial, "TABLE/TABLELEGS");
			this.AddMaterial(tableMaterial, "TABLE/GLOBE");
			this.AddMaterial(tableMaterial, "TABLE/TABLESURF");
			this.AddMaterial(tableLegsMaterial, "TABLE/TABLELEGS_CLEAR");
			this.AddMaterial(tableLegsMaterial, "TABLE/TABLELEGS_CLEARSTRIP");
		}

#endregion
    }
}
