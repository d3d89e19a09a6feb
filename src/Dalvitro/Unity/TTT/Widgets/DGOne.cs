/*
 * Builds one arena environment. CreateInstance instantiates the model and creates one retained
 * material per surface group. It assigns those materials to named child paths, where a main part
 * and its _REFLECTION twin share a material, hides the occlusion and glass-table children, and
 * sets the ambience sound. The material fields are the ones that fade: OnPrepareFadeMaterials
 * swaps them to colour-multiplier shaders, OnFadeTo writes the given float property on each, and
 * OnResetFadeMaterials restores the plain shaders. Those overrides dereference the fields, so
 * CreateInstance must have run first.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class DGOne : Arena
	{
		/// <summary>
		/// Passed through GetAlphaColor into the floor's _Color. It is re-applied after every
		/// shader swap, so the floor keeps this value of 0.85 under both the normal and the fade
		/// shaders.
		/// </summary>
		private const float floorAlpha = 0.85f;

		/// <summary>
		/// Materials that take part in fading. The scorer material is only a local in
		/// CreateInstance, so OnFadeTo and the shader swaps never touch the scorers.
		/// </summary>
		private Dalvitro.Unity.Widgets.IMaterialis wallsMaterial;
		private Dalvitro.Unity.Widgets.IMaterialis floorMaterial;
		private Dalvitro.Unity.Widgets.IMaterialis ceilingMaterial;
		private Dalvitro.Unity.Widgets.IMaterialis tableMaterial;
		private Dalvitro.Unity.Widgets.IMaterialis barrierMaterial;
		private Dalvitro.Unity.Widgets.IMaterialis netsMaterial;

		protected override IInstance CreateInstance()
		{
			// The table and net textures use the same index from arena data, so they always match
			// each other.
			var tableIndex = ArenaData.ForArena(5).TableIndex;
			var instance = Assets.Models.Enivornments.DgOne.Instantiate(name: "Environment_DgOne");

			wallsMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Environments.DgOne.Walls);
			floorMaterial = CreateAndRetainMaterial(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Environments.DgOne.Floor);
			ceilingMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Environments.DgOne.Roof);
			tableMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Tables.Table(tableIndex));
			barrierMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Environments.Barriers);
			netsMaterial = CreateAndRetainMaterial(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Tables.Nets(tableIndex));
			var scorerMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Scorers.Scorer);

			instance.FindChild("DRESSING/SCORERS_OCCLUSION").Disable();
			instance.FindChild("DRESSING/TABLES_OCCLUSION").Disable();

			// Must come after all the materials above exist, because SetRenderQueues dereferences
			// the walls, floor and ceiling fields.
			SetRenderQueues();

			instance.AddMaterial(ceilingMaterial, "CEILING");
			instance.AddMaterial(floorMaterial, "FLOOR");
			instance.AddMaterial(wallsMaterial, "WALLS");
			instance.AddMaterial(barrierMaterial, "DRESSING/BARRIERS");
			instance.AddMaterial(netsMaterial, "DRESSING/NETS");
			instance.AddMaterial(scorerMaterial, "DRESSING/SCORERS");
			instance.AddMaterial(tableMaterial, "DRESSING/TABLELEGS");
			instance.AddMaterial(tableMaterial, "DRESSING/TABLETOPS");

			// Reflections reuse the main materials, so a fade or a shader swap changes a part and
			// its reflection together. The floor and nets have no reflection entry.
			instance.AddMaterial(ceilingMaterial, "CEILING_REFLECTION");
			instance.AddMaterial(wallsMaterial, "WALLS_REFLECTION");
			instance.AddMaterial(barrierMaterial, "DRESSING/BARRIERS_REFLECTION");
			instance.AddMaterial(scorerMaterial, "DRESSING/SCORERS_REFLECTION");
			instance.AddMaterial(tableMaterial, "DRESSING/TABLELEGS_REFLECTION");
			instance.AddMaterial(tableMaterial, "DRESSING/TABLETOPS_REFLECTION");

			// Glass-table parts get their materials now but start hidden, so
			// EnableGlassTableAssets can show them without any further material setup.
			instance.AddMaterial(wallsMaterial, "GLASSTABLE_CURTAINS");
			instance.AddMaterial(wallsMaterial, "GLASSTABLE_CURTAINS_REFLECTION");
			instance.AddMaterial(barrierMaterial, "DRESSING/GLASSTABLE_BARRIERS");
			instance.AddMaterial(barrierMaterial, "DRESSING/GLASSTABLE_BARRIERS_REFLECTION");

			instance.FindChild("GLASSTABLE_CURTAINS").Disable();
			instance.FindChild("GLASSTABLE_CURTAINS_REFLECTION").Disable();
			instance.FindChild("DRESSING/GLASSTABLE_BARRIERS").Disable();
			instance.FindChild("DRESSING/GLASSTABLE_BARRIERS_REFLECTION").Disable();

			ambienceSoundEffect = Audio.Sfx.Ambience.LargeEnvironments();

			floorMaterial.SetColor("_Color", GetAlphaColor(floorAlpha));

			return instance;
		}

		protected override void OnFadeTo(string propertyName, float multiplier)
		{
			base.OnFadeTo(propertyName, multiplier);

			barrierMaterial.Material.SetFloat(propertyName, multiplier);
			ceilingMaterial.Material.SetFloat(propertyName, multiplier);
			floorMaterial.Material.SetFloat(propertyName, multiplier);
			tableMaterial.Material.SetFloat(propertyName, multiplier);
			wallsMaterial.Material.SetFloat(propertyName, multiplier);
			netsMaterial.Material.SetFloat(propertyName, multiplier);
		}

		protected override void OnPrepareFadeMaterials()
		{
			base.OnPrepareFadeMaterials();

			// The floor and nets take alpha variants of the multiplier shader so they stay
			// translucent while fading.
			barrierMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			ceilingMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			floorMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumColourMultiplierAlphaCombine;
			tableMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			wallsMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			netsMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumColourMultiplier;

			floorMaterial.SetColor("_Color", GetAlphaColor(floorAlpha));

			// Re-applies the fixed queues after the shader swap, so the draw order does not depend
			// on the queue the new shader declares.
			SetRenderQueues();
		}

		protected override void OnResetFadeMaterials()
		{
			base.OnResetFadeMaterials();

			barrierMaterial.Material.shader = Assets.Shaders.SelfIllum;
			ceilingMaterial.Material.shader = Assets.Shaders.SelfIllum;
			floorMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumAlphaCombine;
			tableMaterial.Material.shader = Assets.Shaders.SelfIllum;
			wallsMaterial.Material.shader = Assets.Shaders.SelfIllum;
			netsMaterial.Material.shader = Assets.Shaders.AlphaSelfIllum;

			floorMaterial.SetColor("_Color", GetAlphaColor(floorAlpha));

			SetRenderQueues();
		}

		/// <summary>
		/// Needs instance to have been set by CreateInstance. Shows the four glass-table objects
		/// and hides the regular barriers and their reflection; nothing in this class switches them
		/// back.
		/// </summary>
		public void EnableGlassTableAssets()
		{
			instance.FindChild("GLASSTABLE_CURTAINS").Enable();
			instance.FindChild("GLASSTABLE_CURTAINS_REFLECTION").Enable();
			instance.FindChild("DRESSING/GLASSTABLE_BARRIERS").Enable();
			instance.FindChild("DRESSING/GLASSTABLE_BARRIERS_REFLECTION").Enable();

			instance.FindChild("DRESSING/BARRIERS").Disable();
			instance.FindChild("DRESSING/BARRIERS_REFLECTION").Disable();
		}

		private void SetRenderQueues()
		{
			// Unity draws lower queues first, so the ceiling at 1999 renders before the walls at
			// 2000, which is the default geometry queue. The floor uses the shared
			// FloorTransparent queue.
			wallsMaterial.Material.renderQueue = 2000;
			floorMaterial.Material.renderQueue = RenderQueue.FloorTransparent;
			ceilingMaterial.Material.renderQueue = 1999;
		}
	}
}
