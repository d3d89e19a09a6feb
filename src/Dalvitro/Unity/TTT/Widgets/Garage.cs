/*
 * Garage arena that loads the garage model and puts three retained materials on its named
 * sub-meshes: roof with an alpha self-illum shader, and floor and walls with a plain self-illum
 * shader. It also starts the garage ambience. The fade hooks switch all three to colour-multiplier
 * shader variants before a fade. They then write each fade value into every material and restore
 * the original shaders afterwards.
 */
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Widgets
{
	/// <summary>
	/// Garage arena which also plays the garage ambience
	/// </summary>
	public class Garage : Arena
	{
		protected override IInstance CreateInstance()
		{
			var retval = Assets.Models.Enivornments.Garage.Instantiate(null, null, null, null, "Environment_Garage", null, null, false);
			roofMaterial = CreateAndRetainMaterial(Assets.Shaders.AlphaSelfIllum, Assets.Textures.Environments.Garage.Roof);
			floorMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Environments.Garage.Floor);
			wallsMaterial = CreateAndRetainMaterial(Assets.Shaders.SelfIllum, Assets.Textures.Environments.Garage.Walls);
			// Render queues are set after every shader assignment, here and in both fade hooks, so
			// the floor keeps RenderQueue.Floor whichever shader it currently uses.
			SetRenderQueues();

			// The strings are sub-mesh names inside the garage model; a rename in the model has to
			// be matched here.
			retval.AddMaterial(floorMaterial, "FLOOR_garage");
			retval.AddMaterial(roofMaterial, "pPlane1");
			retval.AddMaterial(wallsMaterial, "WALLS_gar");
			// Stored in the inherited ambience field, so the base Arena owns its playback.
			ambienceSoundEffect = Sfx.Ambience.Garage();
			return retval;
		}

		protected override void OnFadeTo(string propertyName, float multiplier)
		{
			// The base applies its own fade first; then the same property and multiplier go to
			// each garage material.
			base.OnFadeTo(propertyName, multiplier);
			roofMaterial.Material.SetFloat(propertyName, multiplier);
			floorMaterial.Material.SetFloat(propertyName, multiplier);
			wallsMaterial.Material.SetFloat(propertyName, multiplier);
		}

		protected override void OnPrepareFadeMaterials()
		{
			base.OnPrepareFadeMaterials();
			// The roof keeps an alpha variant, matching its creation shader, so its transparency
			// survives the fade shader swap.
			roofMaterial.Material.shader = Assets.Shaders.AlphaSelfIllumColourMultiplier;
			floorMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			wallsMaterial.Material.shader = Assets.Shaders.SelfIllumColourMultiplier;
			SetRenderQueues();
		}

		protected override void OnResetFadeMaterials()
		{
			base.OnResetFadeMaterials();
			// Restores exactly the shaders chosen in CreateInstance.
			roofMaterial.Material.shader = Assets.Shaders.AlphaSelfIllum;
			floorMaterial.Material.shader = Assets.Shaders.SelfIllum;
			wallsMaterial.Material.shader = Assets.Shaders.SelfIllum;
			SetRenderQueues();
		}

		private void SetRenderQueues()
		{
			// Only the floor gets a custom queue; roof and walls keep their shaders' defaults.
			floorMaterial.Material.renderQueue = RenderQueue.Floor;
		}

		private IMaterialis floorMaterial;
		private IMaterialis roofMaterial;
		private IMaterialis wallsMaterial;
	}
}
