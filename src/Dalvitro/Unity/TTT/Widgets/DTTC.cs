/*
 * Builds a second arena environment. CreateInstance instantiates the model, creates retained
 * materials, hides the occlusion children, maps the materials onto named child paths and sets the
 * ambience sound. The five material fields are the faded ones: OnPrepareFadeMaterials swaps them
 * to colour-multiplier shaders, OnFadeTo sets the given float on each, and OnResetFadeMaterials
 * restores the plain shaders. Those overrides need CreateInstance to have run first.
 */
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class DTTC : Arena
	{
		/// <summary>
		/// Passed through GetAlphaColor into the floor's _Color. It is re-applied after each shader
		/// swap so the floor keeps this value of 0.95.
		/// </summary>
		private const float floorAlpha = 0.95f;

		private Dalvitro.Unity.Widgets.IMaterialis wallsMaterial;
		private Dalvitro.Unity.Widgets.IMaterialis floorMaterial;
		private Dalvitro.Unity.Widgets.IMaterialis tableMaterial;
		private Dalvitro.Unity.Widgets.IMaterialis barrierMaterial;
		private Dalvitro.Unity.Widgets.IMaterialis netsMaterial;

		protected override IInstance CreateInstance()
		{
			var tableIndex = ArenaData.ForArena(6).TableIndex;
			var instance = Assets.Models.Enivornments.Dttc.Instantiate(name: "Environment_DTTC");

			wallsMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Environments.Dttc.Walls);
			floorMaterial = CreateAndRetainMaterial(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.Environments.Dttc.Floor);
			tableMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Tables.Table(tableIndex));
			barrierMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Environments.Barriers);
			netsMaterial = CreateAndRetainMaterial(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Tables.Nets(tableIndex));
			var scorerMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Scorers.Scorer);

			// Called once all the materials exist, since it dereferences the walls and floor
			// fields.
			SetRenderQueues();

			instance.FindChild("DRESSING/SCORERS_OCCLUSION").Disable();
			instance.FindChild("DRESSING/TABLES_OCCLUSION").Disable();
			// The walls material also covers both beams and both light rows, so they fade and swap
			// shaders together with the walls.
			instance.AddMaterial(wallsMaterial, "BEAM_MAIN");
			instance.AddMaterial(wallsMaterial, "BEAM_SECONDARY");
			instance.AddMaterial(floorMaterial, "FLOOR");
			instance.AddMaterial(wallsMaterial, "LIGHTSLOWER");
			instance.AddMaterial(wallsMaterial, "LIGHTSUPPER");
			instance.AddMaterial(wallsMaterial, "WALLS");
			instance.AddMaterial(barrierMaterial, "DRESSING/BARRIERS");
			instance.AddMaterial(netsMaterial, "DRESSING/NETS");
			instance.AddMaterial(scorerMaterial, "DRESSING/SCORERS");
			instance.AddMaterial(tableMaterial, "DRESSING/TABLES");

			// Reflection parts reuse the main materials. Only the barriers, scorers and tables
			// have reflection entries here.
			instance.AddMaterial(barrierMaterial, "DRESSING/BARRIERS_REFLECTION");
			instance.AddMaterial(scorerMaterial, "DRESSING/SCORERS_REFLECTION");
			instance.AddMaterial(tableMaterial, "DRESSING/TABLES_REFLECTION");

			ambienceSoundEffect = Audio.Sfx.Ambience.LargeEnvironments();

			floorMaterial.SetColor("_Color", GetAlphaColor(floorAlpha));

			return instance;
		}

		protected override void OnFadeTo(string propertyName, float multiplier)
		{
			base.OnFadeTo(propertyName, multiplier);

			barrierMaterial.Material.SetFloat(propertyName, multiplier);
			floorMaterial.Material.SetFloat(propertyName, multiplier);
			tableMaterial.Material.SetFloat(propertyName, multiplier);
			wallsMaterial.Material.SetFloat(propertyName, multiplier);
			netsMaterial.Material.SetFloat(propertyName, multiplier);
		}

		protected override void OnPrepareFadeMaterials()
		{
			base.OnPrepareFadeMaterials();

			barrierMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			// The floor and nets take alpha variants so they stay translucent while fading. The
			// scorer material is a local in CreateInstance and is never swapped.
			floorMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumColourMultiplierAlphaCombine;
			tableMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			wallsMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			netsMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumColourMultiplier;

			floorMaterial.SetColor("_Color", GetAlphaColor(floorAlpha));

			// Restores the chosen queues after the shader swap, so the draw order does not depend
			// on the queue the new shader declares.
			SetRenderQueues();
		}

		protected override void OnResetFadeMaterials()
		{
			base.OnResetFadeMaterials();

			barrierMaterial.Material.shader = Assets.Shaders.SelfIllum;
			floorMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumAlphaCombine;
			tableMaterial.Material.shader = Assets.Shaders.SelfIllum;
			wallsMaterial.Material.shader = Assets.Shaders.SelfIllum;
			netsMaterial.Material.shader = Assets.Shaders.AlphaSelfIllum;

			floorMaterial.SetColor("_Color", GetAlphaColor(floorAlpha));

			SetRenderQueues();
		}

		private void SetRenderQueues()
		{
			// Walls use 2000, Unity's default geometry queue, and the floor uses the shared
			// transparent floor queue. This environment has no ceiling material.
			wallsMaterial.Material.renderQueue = 2000;
			floorMaterial.Material.renderQueue = RenderQueue.FloorTransparent;
		}
	}
}
