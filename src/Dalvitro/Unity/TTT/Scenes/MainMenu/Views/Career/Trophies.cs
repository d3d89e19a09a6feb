/*
 * Shows three trophy models and a shadow on the career workbench, together with workbench text and
 * a click target. The constructor places the prefab at a fixed position and rotation, gives each
 * child its own retained material, builds the text, then calls Reset so everything starts hidden.
 * AnimateIn drops the trophies into place with staggered tweens, while Display jumps straight to
 * the same final state. Both then arm the collider, so a click plays a sound and runs the
 * workbench text's click action. Dispose frees the children, the instance and the materials.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Ui.Orthographic.List;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.TTT.Atlases;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career.TrophiesList;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.Interfaces.GameServices;
using Dalvitro.Unity.TTT.Scenes.MainMenu.Widgets;
using Dalvitro.Unity.TTT.Translations;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.UI.Widgets;
using Dalvitro.Unity.TTT.Widgets;
using UnityEngine;
using Lanrimex.Unity.Core;
using Material = UnityEngine.Material;
using Rect = UnityEngine.Rect;
using Texture2D = UnityEngine.Texture2D;
using Vector3 = UnityEngine.Vector3;
using IInstance = Dalvitro.Unity.Widgets.IInstance;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Views.Career
{
	public class Trophies : IDisposable
	{
		#region Instance Vars

		private readonly IInstance collider;
		private readonly IInstance instance;
		/// <summary>
		/// Captured once in the constructor, after workbenchText.Create, and invoked by the
		/// collider's click listener.
		/// </summary>
		private readonly Action onClick;
		private readonly IInstance shadow;
		private readonly IInstance trophyA;
		private readonly IInstance trophyB;
		private readonly IInstance trophyC;
		private readonly IMaterialis trophyMaterialA;
		private readonly IMaterialis trophyMaterialB;
		private readonly IMaterialis trophyMaterialC;
		private readonly IMaterialis shadowMaterial;
		private readonly IWorkbenchText workbenchText;

		#endregion

		public Trophies(IWorkbenchText workbenchText)
		{
			this.workbenchText = workbenchText;

			instance = Assets.Prefabs.MainMenu.Trophies.Instantiate(new Vector3(-1.497f,
				0.0f,
				-0.447f),
				new Vector3(0.0f, 353.734f, 0.0f).ToQuaternion());

			instance.ForceOffScreenLoad(Instances.Common.Camera);

			#region Get children

			collider = instance.FindChild("Collider");
			shadow = instance.FindChild("TrophiesShadow");
			trophyA = instance.FindChild("Trophy_A");
			trophyB = instance.FindChild("Trophy_B");
			trophyC = instance.FindChild("Trophy_C");

			#endregion

			#region Create materials

			// Each Retain here is balanced by a release or dispose call in Dispose.
			shadowMaterial = new Materialis(Assets.Shaders.AlphaSelfIllumAlphaCombine, Assets.Textures.CareerMode.TrophiesShadow).Retain();
			trophyMaterialA = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.TrophyA).Retain();
			trophyMaterialB = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.TrophyB).Retain();
			trophyMaterialC = new Materialis(Assets.Shaders.SelfIllum, Assets.Textures.CareerMode.TrophyC).Retain();

			shadow.AddMaterial(shadowMaterial);
			trophyA.AddMaterial(trophyMaterialA);
			trophyB.AddMaterial(trophyMaterialB);
			trophyC.AddMaterial(trophyMaterialC);

			#endregion

			workbenchText.Create(instance);

			#region Store actions

			onClick = workbenchText.OnClick;

			#endregion

			#region Reset 3D objects

			// Starts hidden, with the trophies at y 7 and the shadow at alpha 0, until AnimateIn
			// or Display runs.
			Reset();

			#endregion
		}

		#region Enabling, disabling, displaying, life cycle

		public void AnimateIn()
		{
			// Landing height; Display uses the same 3.866 so both paths end in the same layout.
			var dropY = 3.866f;
			var animateDuration = 0.3f;
			var individualDelay = 0.2f;

			// Puts the trophies back at y 7 first, so each tween always drops from the same height
			// even if the view was already shown.
			Reset();

			// Delays are 0, 0.2 and 0.4 seconds and each tween lasts 0.3 seconds, so A lands at
			// 0.3 s, B at 0.5 s and C at 0.7 s, each playing the landing sound.
			trophyA.MoveTo(0.0f * individualDelay, easeType: iTween.EaseType.easeOutExpo, time: animateDuration, y: dropY, onComplete: () => { Sfx.Effects.ItemsDropLand().Play(); });
			trophyB.MoveTo(1.0f * individualDelay, easeType: iTween.EaseType.easeOutExpo, time: animateDuration, y: dropY, onComplete: () => { Sfx.Effects.ItemsDropLand().Play(); });
			trophyC.MoveTo(2.0f * individualDelay, easeType: iTween.EaseType.easeOutExpo, time: animateDuration, y: dropY, onComplete: () => { Sfx.Effects.ItemsDropLand().Play(); });
			workbenchText.AnimateIn();
			// Fades the shadow to 0.7, the same alpha that Display sets directly.
			shadow.FadeTo(0.7f, easeType: iTween.EaseType.linear, loopType: iTween.LoopType.none);

			EnableCollider();
		}

		public void Disable()
		{
			collider.Disable();
			workbenchText.Disable();
		}

		/// <summary>
		/// Shows the end state of AnimateIn at once, with no tweens or landing sounds.
		/// </summary>
		public void Display()
		{
			const float trophyY = 3.866f;

			trophyA.Y = trophyY;
			trophyB.Y = trophyY;
			trophyC.Y = trophyY;

			shadow.SetAlpha(0.7f);

			workbenchText.Display();

			EnableCollider();
		}

		public void Dispose()
		{
			collider.DisposeIfNotNull();
			shadow.DisposeIfNotNull();
			workbenchText.DisposeIfNotNull();
			trophyA.DisposeIfNotNull();
			trophyB.DisposeIfNotNull();
			trophyC.DisposeIfNotNull();
			instance.DisposeIfNotNull();

			shadowMaterial.DisposeIfNotNull();
			trophyMaterialA.ReleaseIfNotNull();
			trophyMaterialB.ReleaseIfNotNull();
			trophyMaterialC.ReleaseIfNotNull();
		}

		public void Enable()
		{
			collider.Enable();
			workbenchText.Enable();
		}

		#endregion

		#region Handle collider

		/// <summary>
		/// Adds a listener that plays the advance sound before running onClick; Reset removes the
		/// collider's input subscriber.
		/// </summary>
		private void EnableCollider()
		{
			collider.AddClickListener((i, p) =>
			{
				Sfx.Effects.MenuAdvance().Play();

				onClick();
			});
		}

		#endregion

		#region Reset

		/// <summary>
		/// Returns to the state before animation: trophies raised to y 7, shadow transparent, text
		/// reset and the collider's click subscriber removed.
		/// </summary>
		private void Reset()
		{
			const float trophyY = 7.0f;

			shadow.SetAlpha(0.0f);
			trophyA.Y = trophyY;
			trophyB.Y = trophyY;
			trophyC.Y = trophyY;

			workbenchText.Reset();

			collider.RemoveInputSubscriber();
		}

		#endregion
	}
}
