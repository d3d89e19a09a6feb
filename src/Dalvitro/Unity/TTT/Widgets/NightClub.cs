/*
 * Builds the night-club arena by instantiating the environment model, creating self-illuminated
 * materials for its floor, walls, ceiling, netting and glass, and binding them to named child
 * meshes. Fading takes three steps. OnPrepareFadeMaterials swaps every material to a
 * colour-multiplier shader, OnFadeTo writes the fade property on all nine materials, and
 * OnResetFadeMaterials restores the normal shaders. Every shader change, and the first setup, ends
 * with SetRenderQueues, so the fixed draw order stays in force whichever shader is current. Both
 * bats get a UV modifier tied to the arena's dispose token.
 */
using Dalvitro.Unity.Extensions;
using static Dalvitro.Unity.TTT.Audio.Sfx;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets.BatModifiers;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Widgets
{
	public class NightClub : Arena
	{
		/// <summary>
		/// Each material field is created in CreateInstance and used by the fade and queue methods,
		/// so none of those methods may run before CreateInstance.
		/// </summary>
		private IMaterialis ceilingFadeMaterial;

		private IMaterialis ceilingMaterial;

		private IMaterialis centralMaterial;

		private IMaterialis eastMaterial;

		private IMaterialis floorMaterial;

		private IMaterialis floorFarMaterial;

		private IMaterialis westMaterial;

		private IMaterialis nettingMaterial;

		/// <summary>
		/// Environment model returned as the arena's instance; all materials are bound to its
		/// children by path.
		/// </summary>
		private IInstance instanceGeometry;

		private IMaterialis glassMaterial;

		/// <summary>
		/// Each bat gets its own modifier instance, but both share the arena's dispose token.
		/// </summary>
		public override void RegisterBats(IBat humanBat, IBat cpuBat)
		{
			humanBat.AddModifier(new UVBatModifier(disposeToken));
			cpuBat.AddModifier(new UVBatModifier(disposeToken));
		}
		protected override IInstance CreateInstance()
		{
			instanceGeometry = Assets.Models.Enivornments.Nightclub.Instantiate(null, null, null, null, "Environment_NightCLub");
			// Glass uses an additive alpha shader with a cube map, with 0.4 alpha, rim power zero
			// and a 0.25 reflection mix.
			glassMaterial = CreateAndRetainMaterial(Assets.Shaders.Custom.AlphaRefAdd, Assets.Textures.Environments.Bounce.Glass);
			glassMaterial.Material.SetTexture("_Cube", Assets.CubeMaps.BounceBlur0);
			glassMaterial.SetFloat("_Alpha", 0.4f);
			glassMaterial.SetFloat("_RimPower", 0f);
			glassMaterial.SetFloat("_ReflMix", 0.25f);
			ceilingMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, 
				Assets.Textures.Environments.NightClub.Ceiling);
			ceilingFadeMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, 
				Assets.Textures.Environments.NightClub.CeilingFade);
			centralMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, 
				Assets.Textures.Environments.NightClub.Central);
			eastMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, 
				Assets.Textures.Environments.NightClub.East);
			floorMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, 
				Assets.Textures.Environments.NightClub.Floor);
			nettingMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, 
				Assets.Textures.Environments.NightClub.Floor);
			floorFarMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, 
				Assets.Textures.Environments.NightClub.FloorFar);
			// West is the only wall on an alpha shader that combines with depth; the reset path
			// restores this same shader for it.
			westMaterial = CreateAndRetainMaterial(Assets.Shaders.AlphaSelfIllumAlphaCombineWithDepth, 
				Assets.Textures.Environments.NightClub.West);
			// All eight materials exist by this point, which SetRenderQueues needs because it
			// dereferences each one.
			SetRenderQueues();
			instanceGeometry.AddMaterial(floorMaterial, "LAYER_002/floor");
			instanceGeometry.AddMaterial(floorFarMaterial, "LAYER_002/floorFar");
			instanceGeometry.AddMaterial(centralMaterial, "LAYER_003/central");
			instanceGeometry.AddMaterial(eastMaterial, "LAYER_003/east");
			instanceGeometry.AddMaterial(westMaterial, "LAYER_003/west");
			instanceGeometry.AddMaterial(nettingMaterial, "LAYER_003/netting");
			instanceGeometry.AddMaterial(glassMaterial, "LAYER_003/glass");
			// The plain ceiling and the two REFL meshes are switched off, and the ceiling_NIGHT
			// and ceiling_NIGHTFADE meshes receive the ceiling materials instead.
			instanceGeometry.FindChild("LAYER_001/ceiling").Disable();
			instanceGeometry.FindChild("LAYER_001/centralREFL").Disable();
			instanceGeometry.FindChild("LAYER_001/eastWallREFL").Disable();
			instanceGeometry.AddMaterial(ceilingMaterial, "LAYER_001/ceiling_NIGHT");
			instanceGeometry.AddMaterial(ceilingFadeMaterial, "LAYER_001/ceiling_NIGHTFADE");
			ambienceSoundEffect = Ambience.LargeEnvironments();
			return instanceGeometry;
		}
		/// <summary>
		/// Runs the base arena's fade first, then writes the same property and multiplier straight
		/// onto each of the nine underlying materials.
		/// </summary>
		protected override void OnFadeTo(string propertyName, float multiplier)
		{
			base.OnFadeTo(propertyName, multiplier);
			ceilingFadeMaterial.Material.SetFloat(propertyName, multiplier);
			ceilingMaterial.Material.SetFloat(propertyName, multiplier);
			centralMaterial.Material.SetFloat(propertyName, multiplier);
			eastMaterial.Material.SetFloat(propertyName, multiplier);
			floorMaterial.Material.SetFloat(propertyName, multiplier);
			floorFarMaterial.Material.SetFloat(propertyName, multiplier);
			westMaterial.Material.SetFloat(propertyName, multiplier);
			nettingMaterial.Material.SetFloat(propertyName, multiplier);
			glassMaterial.Material.SetFloat(propertyName, multiplier);
		}
		/// <summary>
		/// Moves every material to SelfIllumColourMultiplier, and glass to its alpha variant,
		/// before queues are reapplied.
		/// </summary>
		protected override void OnPrepareFadeMaterials()
		{
			base.OnPrepareFadeMaterials();
			ceilingFadeMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			ceilingMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			centralMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			eastMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			floorMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			floorFarMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			westMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			nettingMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			glassMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumColourMultiplier;
			SetRenderQueues();
		}
		/// <summary>
		/// Puts the normal shaders back. Glass returns to AlphaSelfIllum and west to its
		/// depth-combining alpha shader.
		/// </summary>
		protected override void OnResetFadeMaterials()
		{
			base.OnResetFadeMaterials();
			ceilingFadeMaterial.Material.shader = Assets.Shaders.SelfIllum;
			ceilingMaterial.Material.shader = Assets.Shaders.SelfIllum;
			centralMaterial.Material.shader = Assets.Shaders.SelfIllum;
			eastMaterial.Material.shader = Assets.Shaders.SelfIllum;
			floorMaterial.Material.shader = Assets.Shaders.SelfIllum;
			floorFarMaterial.Material.shader = Assets.Shaders.SelfIllum;
			westMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumAlphaCombineWithDepth;
			nettingMaterial.Material.shader = Assets.Shaders.SelfIllum;
			glassMaterial.Material.shader = Assets.Shaders.AlphaSelfIllum;
			SetRenderQueues();
		}
		/// <summary>
		/// 2000 is Unity's Geometry queue, so the ceiling draws first. The floor pair use the
		/// shared RenderQueue constants. Walls, netting and glass all draw at 2002, two steps after
		/// the ceiling.
		/// </summary>
		private void SetRenderQueues()
		{
			ceilingFadeMaterial.Material.renderQueue = 2000;
			ceilingMaterial.Material.renderQueue = 2000;
			floorMaterial.Material.renderQueue = RenderQueue.FloorTransparent;
			floorFarMaterial.Material.renderQueue = RenderQueue.Floor;
			centralMaterial.Material.renderQueue = 2002;
			eastMaterial.Material.renderQueue = 2002;
			westMaterial.Material.renderQueue = 2002;
			nettingMaterial.Material.renderQueue = 2002;
			glassMaterial.Material.renderQueue = 2002;
		}
	}
}
