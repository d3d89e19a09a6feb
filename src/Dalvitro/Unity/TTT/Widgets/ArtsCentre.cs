/*
 * Builds the arts-centre environment: it loads the model, gives the walls and underfloor one
 * self-lit material and the floor a partly transparent one, and sets a small-environment ambience.
 * For fades it swaps both materials to colour-multiplier shader variants and writes each
 * multiplier step to them. It swaps them back once a fade returns to 1.
 */
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class ArtsCentre : Arena
	{
		/// <summary>
		/// Floor alpha as a 0–1 fraction, turned into a colour through GetAlphaColor.
		/// </summary>
		private const float floorAlpha = 0.85f;

		IMaterialis wallsMaterial;
		IMaterialis floorMaterial;
		//____________________________________________________________________
		protected override IInstance CreateInstance()
		{
			// Runs from the Arena constructor, so both material fields are first assigned here,
			// before this class's constructor body would run.
			IInstance instance = Assets.Models.Enivornments.ArtsCentre.Instantiate(name: "Environment_ArtsCentre");

			Shader floorShader = Assets.Shaders.AlphaSelfIllumAlphaCombine;

			floorMaterial = CreateAndRetainMaterial(floorShader, Assets.Textures.Environments.ArtsCentre.Floor);
			wallsMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Environments.ArtsCentre.Walls);

			SetRenderQueues();

			instance.AddMaterial(wallsMaterial, "WALLS_artsCentre");
			instance.AddMaterial(floorMaterial, "FLOOR_artsCentre");
			// Walls and underfloor share one material, so each fade step and shader swap applies
			// to both.
			instance.AddMaterial(wallsMaterial, "UNDERFLOOR_artsCentre");

			ambienceSoundEffect = Sfx.Ambience.SmallEnvironments();

			floorMaterial.SetColor("_Color", Arena.GetAlphaColor(floorAlpha));

			return instance;
		}
		//____________________________________________________________________
		protected override void OnFadeTo(string propertyName, float multiplier)
        {
            base.OnFadeTo(propertyName, multiplier);
            floorMaterial.Material.SetFloat(propertyName, multiplier);
            wallsMaterial.Material.SetFloat(propertyName, multiplier);
        }
		//____________________________________________________________________
        protected override void OnPrepareFadeMaterials()
        {
            base.OnPrepareFadeMaterials();
            floorMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumColourMultiplierAlphaCombine;
            wallsMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			// After each shader swap the floor colour and render queues are applied again, since
			// assigning a shader can replace a material's render queue with the shader's own.
			floorMaterial.SetColor("_Color", Arena.GetAlphaColor(floorAlpha));
			SetRenderQueues();
        }
		//____________________________________________________________________
        protected override void OnResetFadeMaterials()
        {
            base.OnResetFadeMaterials();
            floorMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumAlphaCombine;
            wallsMaterial.Material.shader = Assets.Shaders.SelfIllum;
            floorMaterial.SetColor("_Color", Arena.GetAlphaColor(floorAlpha));
            SetRenderQueues();
        }
		//____________________________________________________________________
		void SetRenderQueues()
		{
			// Lower queues draw first. Walls at 2000 draw before the 0.85-alpha floor at 2002, so
			// the walls and underfloor are already drawn when the floor blends over them.
			wallsMaterial.Material.renderQueue = 2000;
			floorMaterial.Material.renderQueue = 2002;
		}
		//____________________________________________________________________
	}
}
