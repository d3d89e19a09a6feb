/*
 * Builds a reputation badge from a model with a MAIN mesh and a STAR mesh, each with its own
 * material over one shared texture. The factories choose the texture and size, the small one also
 * wires clicks on MAIN, and the constructor does the shared setup. Value slides the star's texture
 * offset, while the fade, alpha and pulse methods change material colours. OnDispose releases the
 * model, the pulser and both materials.
 */
namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
	using static Materials;
	using UnityEngine;
	using Widgets;
	using Extensions;
	using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.Extensions;

	public class ReputationRView : Instance
	{
		readonly IMaterialis mainMaterial;
		readonly IInstance model;
		readonly IMaterialis starMaterial;

		ReputationPulser pulser;

		public static ReputationRView CreateSmallView(IInstance parent, System.Action onClick)
		{
			var texture = Assets.Textures.CareerMode.GetReputation("B", "C");

			const bool isStatic = false;

			var model = Assets.Models.Career.ReputationSmall.Instantiate(name: "ReputationSmall", childrenOnSameLayer: isStatic);

			model.FindChild("MAIN").GameObject.AddComponent<BoxCollider>();
			model.FindChild("MAIN").AddClickListener((i, v) => onClick());

			return new ReputationRView(parent, texture, model);
		}

		public static ReputationRView CreateLargeView(IInstance parent)
		{
			var texture = Assets.Textures.CareerMode.GetReputation("C", "D");

			const bool isStatic = false;

			var model = Assets.Models.Career.ReputationSmall.Instantiate(name: "ReputationSmall", childrenOnSameLayer: isStatic);

			model.LocalScale *= 2;

			return new ReputationRView(parent, texture, model);
		}

		private ReputationRView(IInstance parent, ITexturino texture, IInstance model)
		{
			GameObject = new GameObject("ReputationRView");
			Parent = parent;

			this.model = model;
			model.Parent = this;

			// Using two materials over the same texture lets the star's offset and alpha change
			// independently of the main part. Both are retained here and released in OnDispose.
			mainMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombineWithMultiplier, texture).Retain();
			starMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, texture).Retain();

			var modelMain = model.FindChild("MAIN");
			var modelStar = model.FindChild("STAR");

			// MAIN sits at Z 1 and STAR at Z 0, which keeps the two meshes at separate depths.
			modelMain.Z = 1f;
			modelStar.Z = 0f;

			modelMain.AddMaterial(mainMaterial);
			modelStar.AddMaterial(starMaterial);

			modelMain.Layer = UnityLayers.OrthoGui;
			modelStar.Layer = UnityLayers.OrthoGui;

			var scale = Resolution.Switch(0.5f, 0.5f, 1f);

			model.LocalScale *= scale;

			model.Rotation = new Vector3(0f, 0f, 180f).ToQuaternion();
		}

		public float Value
		{
			set
			{
				const float min = -0.013f;
				const float max = -0.47f;

				// Only the star texture's vertical offset moves. UnitScaleToRange rescales the
				// value between -0.013 and -0.47.
				var offset = value.UnitScaleToRange(min, max);

				starMaterial.MainTextureOffset = new Vector2(0f, offset);
			}
		}

		public void FadeStar(float alpha, float time = 0f, float delay = 0f)
		{
			// When both delay and time are zero, the alpha is set at once instead of starting a
			// tween.
			if (delay.RoughlyEquals(0f) && time.RoughlyEquals(0f))
			{
				starMaterial.Material.color = starMaterial.Material.color.SetA(alpha);

				return;
			}

			this.ValueTo(starMaterial.Material.color.a, alpha, (i, v) => starMaterial.Material.color = starMaterial.Material.color.SetA(v), delay: delay, time: time);
		}

		public void FadeTo(float time, float alpha)
		{
			var color = mainMaterial.Material.color;

			// Tweens from the main material's current alpha, and SetAlpha writes each step to both
			// materials, so the star fades along with the main part.
			this.ValueTo(color.a, alpha, (i, v) => SetAlpha(v), time: time);
		}

		public void Pulse()
		{
			if (pulser == null)
			{
				pulser = new ReputationPulser(mainMaterial.Material);
			}

			pulser.Start();
		}

		public void SetAlpha(float alpha)
		{
			mainMaterial.Material.color = mainMaterial.Material.color.SetA(alpha);
			starMaterial.Material.color = starMaterial.Material.color.SetA(alpha);
		}

		public void StopPulsing()
		{
			if (pulser == null)
			{
				return;
			}

			pulser.Stop();
		}

		protected override void OnDispose()
		{
			model.DisposeIfNotNull();

			pulser.DisposeIfNotNull();

			mainMaterial.DisposeIfNotNull();
			starMaterial.DisposeIfNotNull();
		}
	}
}
