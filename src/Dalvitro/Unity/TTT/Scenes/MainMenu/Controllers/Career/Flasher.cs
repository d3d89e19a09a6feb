/*
 * Makes a graphic flash by giving its renderer a copy of its material on the colour-multiplier
 * shader and tweening _Multiplier up and back n times. Flash is a coroutine; Stop, also run by
 * Dispose, clears the flashing flag so the loop exits after its current wait, and restores the
 * original shared material. Each cycle the peak shrinks by flashMult and the delay grows by
 * delayMult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Models;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Label = Dalvitro.Unity.TTT.UI.Widgets.Label;
using Dalvitro.Unity.Extensions;

namespace Dalvitro.Unity.TTT.Scenes.MainMenu.Controllers.Career
{
	public class Flasher : IDisposable
	{
		private readonly IInstance graphic;
		/// <summary>
		/// Shared material captured at construction; the end of Flash and Stop both put it back.
		/// </summary>
		private readonly Material material;
		private readonly int n;
		private readonly float delay;
		private readonly float delayMult;
		private readonly float flash;
		private readonly float flashMult;

		private bool flashing;
		private EmptyInstance temp1;
		private EmptyInstance temp2;

		public Flasher(IInstance graphic, int n, float delay = 0.3f, float delayMult = 1.1f, float flash = 1.4f,
			float flashMult = 0.98f)
		{
			this.graphic = graphic;
			this.n = n;
			this.delay = delay;
			this.delayMult = delayMult;
			this.flash = flash;
			this.flashMult = flashMult;

			material = graphic.GameObject.GetComponent<Renderer>().sharedMaterial;
		}

		public void Dispose()
		{
			Stop();
		}

		public IEnumerator Flash()
		{
			flashing = true;

			var currentDelay = delay;
			var currentFlash = flash;

			var newMaterial = new Material(Assets.Shaders.AlphaSelfIllumColourMultiplier)
			{
				mainTexture = material.mainTexture
			};

			graphic.GameObject.GetComponent<Renderer>().material = newMaterial;

			// With defaults, cycle 0 tweens 1 to 1.4 and back with delay 0.3, waiting 0.4s per
			// half; cycle 1 peaks at 1.372 with delay 0.33 and 0.43s waits. With n of 0 the
			// material is swapped and restored at once.
			for (var i = 0; i < n && flashing; i++)
			{
				// Tween holders from the previous cycle are disposed before this cycle's are made.
				temp1.DisposeIfNotNull();
				temp2.DisposeIfNotNull();

				temp1 = new EmptyInstance("Temp1");
				temp2 = new EmptyInstance("Temp2");

				temp1.ValueTo(1, currentFlash, (target, value) => newMaterial.SetFloat("_Multiplier", value),
					delay: currentDelay, easeType: global::iTween.EaseType.linear);
				yield return new WaitForSeconds(currentDelay + 0.1f);

				// Rechecked after each wait because Stop may run while the coroutine is suspended,
				// and Stop has then already restored the material.
				if (!flashing) yield break;

				temp2.ValueTo(currentFlash, 1, (target, value) => newMaterial.SetFloat("_Multiplier", value),
					delay: currentDelay, easeType: global::iTween.EaseType.linear);
				yield return new WaitForSeconds(currentDelay + 0.1f);

				if (!flashing) yield break;

				currentFlash *= flashMult;
				currentDelay *= delayMult;
			}

			temp1.DisposeIfNotNull();
			temp2.DisposeIfNotNull();
			graphic.GameObject.GetComponent<Renderer>().material = material;
		}

		public void Stop()
		{
			// Does nothing unless Flash set the flag, so Stop or Dispose before any flash leaves
			// the material alone.
			if (!flashing) return;

			flashing = false;

			// The graphic may already be destroyed, so the material is restored only while it
			// still exists.
			if (graphic != null && graphic.StillExists)
				graphic.GameObject.GetComponent<Renderer>().material = material;

			if (temp1 != null && temp1.StillExists) temp1.StopAllTweens(true);
			if (temp2 != null && temp2.StillExists) temp2.StopAllTweens(true);

			temp1.DisposeIfNotNull();
			temp2.DisposeIfNotNull();
		}
	}
}
