/*
 * Shows a boost meter: a clickable group holding a text sprite and a dome model whose inner circle
 * displays a fill value. The constructor builds everything off screen to the right and disabled.
 * Display or DisplayForRecovery then brings it to the visible x, and Hide and Restore slide it out
 * and back. Value and AnimateValue scroll the circle's texture and tint it from the same value.
 * Expand and Contract slide the inner group and fade the text, and Flash and StopFlashing swap the
 * text shader and pulse its colour.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.Ui.Orthographic;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Scenes.Match.Views
{
	public static class BoostExtensions
	{
		/// <summary>
		/// Rescales v with UnitScaleToRange(-0.3, 1) into r. Up to r 0.5, red stays 1 and green is
		/// 2r; above it, green stays 1 and red falls as 1 - 2(r - 0.5). For example, r 0.25 gives
		/// (1, 0.5, 0) and r 0.75 gives (0.5, 1, 0).
		/// </summary>
		public static Color GetGradedColour(this float v)
		{
			var r = v.UnitScaleToRange(-0.3f, 1f);
			var y = r > 0.5f ? 1 - 2 * (r - 0.5f) : 1;
			var x = r > 0.5f ? 1 : 2 * r;

			return new Color(y, x, 0f, 1f);
		}
	}

	public class BoostMeterView : IDisposable
	{
		/// <summary>
		/// The local x used while the meter is shown, set to the usable right edge less 192 scaled
		/// units; Display, DisplayForRecovery and Restore all target it.
		/// </summary>
		readonly float Xvisible;
		float Z = 10f;
		readonly IBoostMeterApplicationsStrategy applicationsStrategy;
		readonly IInstance circle;
		readonly IInstance dome;
		readonly IInstance inner;
		readonly IInstance instance;
		readonly Graphic text;
		readonly Material textMaterial;

		public BoostMeterView(IInstance parent, IBoostMeterApplicationsStrategy applicationsStrategy, Action onClick)
		{
			this.applicationsStrategy = applicationsStrategy;
			Xvisible                  = Lanrimex.Unity.Core.YScreen.Usable.Right - (SX)192f;
			instance = new OverlayGroup("BoostMeter", parent: parent, zOrder: Z, position: new SPoint(0, 140));

			textMaterial = new Material(Materials.OverlayScorerAtlas) { shader = Assets.Shaders.AlphaSelfIllumAlphaCombine };
			// Text and dome are children of inner, not instance, so Expand and Contract slide them
			// together while the outer group stays put.
			inner        = CreateInner(instance, onClick);
			text         = CreateText(inner, textMaterial);
			dome         = CreateDome(inner, out circle);
			applicationsStrategy.LoadResources(inner);
			// Parks the group past the screen width; with the following Disable, it stays out of
			// view until Display or DisplayForRecovery enables it.
			instance.X = Lanrimex.Unity.Core.YScreen.width + (SX)213f;
			instance.Disable(0.0f);
		}

		public float Value
		{
			set
			{
				// circle comes from the dome's "CIRCLE" child; when it is null the setter does
				// nothing.
				if (circle == null)
				{
					return;
				}
				var mainTextureOffset = new UnityEngine.Vector2(0f, GetYOffset(value));
				var     gradedColour       = BoostExtensions.GetGradedColour(value);
				// Writes go to sharedMaterial, so every renderer using that material instance
				// changes too.
				var material           = circle.GameObject.GetComponent<Renderer>().sharedMaterial;
				material.mainTextureOffset = mainTextureOffset;
				material.SetColor("_Color", gradedColour);
			}
		}

		public void AnimateValue(float oldValue, float newValue, Action animationComplete)
		{
			if (circle == null)
			{
				return;
			}
			// Tweens oldValue to newValue on instance and repeats the setter's offset and colour
			// update at each step; animationComplete is handed to the tween.
			instance.ValueTo(oldValue, newValue, (i, v) =>
			                                     {
				                                     var yOffset      = GetYOffset(v);
				                                     var material     = circle.GameObject.GetComponent<Renderer>().sharedMaterial;
				                                     material.mainTextureOffset = new Vector2( 0f, yOffset );
				                                     material.SetColor( "_Color", BoostExtensions.GetGradedColour( v ) );
			                                     },
			                 animationComplete);
		}

		public void Contract()
		{
			// Cancels the named "Move" and "Fade" tweens so an earlier Expand or Contract does not
			// run against this one.
			inner.StopByName("Move");
			text.StopByName("Fade");
			inner.MoveTo(time: 0.5f, easeType: iTween.EaseType.easeInOutQuad, isLocal: true, x: (SX)100f, name: "Move");
			text.FadeTo(delay: 0.3f, alpha: 0.0f, easeType: iTween.EaseType.easeInOutQuad);
		}

		public void Display(float animateDuration)
		{
			instance.Enable(0.0f);
			instance.MoveTo(time: animateDuration, easeType: iTween.EaseType.easeInOutQuad, isLocal: true, x: Xvisible);
		}

		public void DisplayForRecovery()
		{
			instance.Enable(0.0f);
			instance.LocalX = Xvisible;
		}

		public void Dispose()
		{
			textMaterial.Destroy();
			dome.DisposeIfNotNull();
			text.DisposeIfNotNull();
		}

		public void Expand(Action onComplete)
		{
			inner.StopByName("Move");
			text.StopByName("Fade");
			// Makes the text fully transparent first, so the delayed 0.2s fade always starts from
			// alpha 0; onComplete fires at the end of that fade.
			text.ColourTo(color: new Color(1f, 1f, 1f, 0.0f));
			inner.MoveTo(time: 0.5f, easeType: iTween.EaseType.easeInOutQuad, isLocal: true, x: 0f, name: "Move");
			text.FadeTo(time: 0.2f, alpha: 1f, easeType: iTween.EaseType.easeInOutQuad, delay: 0.3f, onComplete: onComplete);
		}

		public void Flash()
		{
			// Swaps the shader on the text's shared material and ping-pongs its colour until
			// StopFlashing stops "Flash" and restores the shader.
			text.GameObject.GetComponent<Renderer>().sharedMaterial.shader = Assets.Shaders.Custom.FlashingBoost;
			text.ColourTo(ColorExtensions.FromRGBA(77f, 198f, 255f, 255f), easeType: iTween.EaseType.linear, loop: iTween.LoopType.pingPong,
			              delay: 0.3f, name: "Flash");
		}

		public void Hide()
		{
			// Hide and Restore share the tween name "Move", so each cancels the other's slide.
			instance.StopByName("Move");
			instance.MoveTo(time: 0.5f, easeType: iTween.EaseType.linear, isLocal: true, x: Lanrimex.Unity.Core.YScreen.width, name: "Move");
		}

		public void Restore()
		{
			instance.StopByName("Move");
			instance.MoveTo(time: 0.5f, easeType: iTween.EaseType.linear, isLocal: true, x: Xvisible, name: "Move");
		}

		public void StopFlashing()
		{
			text.GameObject.GetComponent<Renderer>().sharedMaterial.shader = Assets.Shaders.AlphaSelfIllumAlphaCombine;
			text.StopByName("Flash");
			text.ColourTo(Color.white, easeType: iTween.EaseType.linear);
		}

		public void UpdateApplications()
		{
			applicationsStrategy.Update();
		}


		static IInstance CreateDome(IInstance parent, out IInstance circle)
		{
			var dome = Assets.Models.Match.BoostMatch.Instantiate(parent: parent, layer: UnityLayers.OrthoGui, name: "Dome");
			circle = dome.FindChild("CIRCLE");
			var baseBit = dome.FindChild("BASE");
			var outline = dome.FindChild("OUTLINE");
			baseBit.Layer = UnityLayers.OrthoGui;
			circle.Layer  = UnityLayers.OrthoGui;
			outline.Layer = UnityLayers.OrthoGui;
			// Stacks the children by local z: base at 0, circle at 1, outline at 2.
			baseBit.LocalZ  = 0.0f;
			circle.LocalZ  = 1f;
			outline.LocalZ = 2f;

			// The circle gets its own copy of the atlas material with a colour-override shader,
			// while base and outline take the atlas material itself.
			var material = new Material(Materials.OverlayScorerAtlas) { shader = Assets.Shaders.AlphaSelfIllumColourOverride};
			baseBit.AddMaterial(Materials.OverlayScorerAtlas);
			circle.AddMaterial(material);
			outline.AddMaterial(Materials.OverlayScorerAtlas);

			// Scale is 1 at 960x640 and 0.5 at the two larger resolutions.
			var scale = Resolution.Switch(_960x640: 1f, _1024x768: 0.5f, _2048x1536: 0.5f);
			dome.LocalScale = new Vector3(x: scale, y: scale, z: scale);
			dome.LocalPosition =	new Vector3(x: 0, y: (SX)70f, z: 0);
			dome.Rotation = new Vector3(0, 0, 180).ToQuaternion();
			return dome;
		}

		/// <summary>
		///     This brings in some hard-coded values
		///     We are actually relying on the dimensions of the 'frame' background image! This is fine for 99% of the time
		/// </summary>
		static IInstance CreateInner(IInstance parent, Action onClick)
		{
			var innerGameObject = new OverlayGroup("Inner", position: new SPoint(0, 0), parent: parent);
			var box             = innerGameObject.AddComponent<BoxCollider>();
			box.center = new Vector3((SX)(180f / 2), (SX)(68f / 2), 0f);
			box.size   = new Vector3((SX)180f, (SX)62f, 0f);
			innerGameObject.AddClickListener(onClick: (i, p) =>
			                                              {
				                                              onClick();
			                                              });
			return innerGameObject;
		}

		static Graphic CreateText(IInstance parent, Material material)
		{
			return Graphic.Create(material: material, size: new SSize(2.9f * 40, 40), position: new SPoint(x: 58, y: 16),
			                      name: "Text",
			                      spritePosition: new SPoint(250, 344), parent: parent);
		}

		/// <summary>
		/// Maps a fill value through UnitScaleToRange(0.058, 0) to the vertical texture offset that
		/// is applied to the circle.
		/// </summary>
		static float GetYOffset(float u)
		{
			return u.UnitScaleToRange(0.058f, 0);
		}
	}
}
