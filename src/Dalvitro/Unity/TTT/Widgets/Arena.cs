/*
 * Base for the 3D environment behind a match. A subclass supplies the model in CreateInstance, and
 * this class moves it onto the Arena layer, starts and stops its ambience with match events, and
 * tracks materials made through CreateAndRetainMaterial. Dispose tears all of this down. FadeTo
 * steps a multiplier over time and hands each step to the OnFadeTo hook. It calls
 * OnPrepareFadeMaterials when fading away from 1 and OnResetFadeMaterials after fading back to 1.
 */
using System;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Audio;
using Dalvitro.Unity.TTT.Scenes.Match.Controllers;
using Dalvitro.Unity.TTT.Scenes.Match.Widgets;
using Dalvitro.Unity.Widgets;
using UnityEngine;
using Dalvitro.Unity.Extensions;
using MatchBroadcastEvents = Dalvitro.Unity.TTT.Scenes.Match.Controllers.MatchBroadcastEvents;

namespace Dalvitro.Unity.TTT.Widgets
{
	public abstract class Arena : IDisposable
	{
		protected readonly ActionsToken disposeToken;
		protected readonly IInstance instance;
		private   readonly IList<IMaterialis> materials;

		/// <summary>
		/// Holds the last multiplier reached by a fade step, and the next FadeTo tweens from here,
		/// so fades chain on from where the previous one ended.
		/// </summary>
		private float currentFadeMultiplier = 1f;

		protected ISoundEffect ambienceSoundEffect;

		//____________________________________________________________________
		protected abstract IInstance CreateInstance();
		//____________________________________________________________________
		protected static Color GetAlphaColor(float a)
		{
			// Full white with alpha scaled to the 0–255 range FromRGBA takes, e.g. 0.85 gives
			// 216.75.
			return ColorExtensions.FromRGBA(255f, 255f, 255f, a*255f);
		}
		//____________________________________________________________________
		protected Arena()
		{
			this.disposeToken = new ActionsToken();
			this.materials = new List<IMaterialis>();

			// CreateInstance is virtual and runs before the subclass constructor body, so
			// overrides can rely only on field initialisers and on disposeToken and materials,
			// which must be set first because CreateAndRetainMaterial adds to the list.
			instance = CreateInstance();
			instance.Layer = Layers.Arena;

			// GetComponentsInChildren includes the root but by default skips inactive children, so
			// the root and every active descendant end up on the Arena layer.
			foreach (Transform transform in instance.GameObject.GetComponentsInChildren<Transform>())
			{
				transform.gameObject.layer = (int) Layers.Arena;
			}

			Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.GameComplete>(OnGameComplete);
			Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.GameStarting>(OnGameStarting);
			Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.MatchComplete>(OnMatchComplete);
			Context.Eventing.SubscribeToEvent<MatchBroadcastEvents.MatchStarting>(OnMatchStarting);

			// Only plays if CreateInstance assigned an ambience sound.
			if (ambienceSoundEffect != null)
				ambienceSoundEffect.Play(0);
		}
		//____________________________________________________________________
		public void Dispose()
		{
			disposeToken.DisposeIfNotNull();

			Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.GameComplete>(OnGameComplete);
			Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.GameStarting>(OnGameStarting);
			Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.MatchComplete>(OnMatchComplete);
			Context.Eventing.UnsubscribeFromEvent<MatchBroadcastEvents.MatchStarting>(OnMatchStarting);

			ambienceSoundEffect.DisposeIfNotNull();

			// Releases each material retained by CreateAndRetainMaterial, balancing its Retain.
			foreach (IMaterialis material in this.materials)
			{
				material.ReleaseIfNotNull();
			}

			instance.DisposeIfNotNull();

			// The subclass hook runs last, after the instance and the tracked materials are
			// already gone.
			this.OnDispose();
		}
		//____________________________________________________________________
		public void FadeTo(float time, float multiplier)
		{
			// Throwaway object that only hosts the value tween; it is destroyed in the completion
			// callback.
			EmptyInstance temp = new EmptyInstance("Temp.ArenaFadeTo");

			// Any target other than 1 first switches the subclass to fade materials, and a target
			// of 1 resets them only after the tween completes. E.g. FadeTo(1, 0.3) from 1 prepares
			// and steps 1→0.3; a later FadeTo(1, 1) steps 0.3→1 and then resets.
			if (!multiplier.RoughlyEquals(1f))
			{
				this.OnPrepareFadeMaterials();
			}

			temp.ValueTo(currentFadeMultiplier, multiplier, (i, v) =>
				{
					currentFadeMultiplier = v; 
					this.OnFadeTo("_Multiplier", v);
				}, () =>
					{
						temp.Destroy();
						if (multiplier.RoughlyEquals(1f))
						{
							this.OnResetFadeMaterials();
						}
					}, time: time);
		}
		//____________________________________________________________________
		public virtual void RegisterBall(IBall ball)
		{
		}
		//____________________________________________________________________
		public virtual void RegisterBats(IBat humanBat, IBat cpuBat)
		{
		}
		//____________________________________________________________________
		public void RotateY(float r, float time = 0, iTween.EaseType easeType = iTween.EaseType.linear)
		{
			// A zero duration calls SetRotationY directly. Any other duration goes through
			// iTween's RotateAdd, which adds r degrees about the local Y axis over the given time.
			if (time.RoughlyEquals(0))
			{
				instance.SetRotationY(r);
			}
			else
			{
                instance.RotateAdd(
                		time: time,
						easeType: easeType,
						space: Space.Self,
						y: r);
			}
		}
		//____________________________________________________________________
		public virtual void UnregisterBall(IBall ball)
		{
		}
		//____________________________________________________________________
		public virtual void UnregisterBats(IBat humanBat, IBat cpuBat)
		{
		}
		//____________________________________________________________________
		protected IMaterialis CreateAndRetainMaterial(Shader shader, ITexturino texture)
		{
			// Retained here and released in Dispose, so subclasses need not release materials made
			// this way.
			IMaterialis material = new Materialis(shader, texture).Retain();
			this.materials.Add(material);
			return material;
		}
		//____________________________________________________________________
        protected virtual void OnFadeTo(string propertyName, float multiplier)
        {
        }
		//____________________________________________________________________
        protected virtual void OnPrepareFadeMaterials()
        {
        }
		//____________________________________________________________________
        protected virtual void OnResetFadeMaterials()
        {
        }
		//____________________________________________________________________
		protected virtual void OnDispose()
		{
		}
		//____________________________________________________________________
		private void OnGameComplete(MatchBroadcastEvents.GameComplete e)
		{
			// Ambience stops when a game or the match completes and plays again when either
			// starts. Each handler skips an arena without ambience.
			if (ambienceSoundEffect != null)
				ambienceSoundEffect.Stop();
		}
		//____________________________________________________________________
		private void OnGameStarting(MatchBroadcastEvents.GameStarting e)
		{
			if (ambienceSoundEffect != null)
				ambienceSoundEffect.Play();
		}
		//____________________________________________________________________
		private void OnMatchComplete(MatchBroadcastEvents.MatchComplete matchBroadcastEvents)
		{
			if (ambienceSoundEffect != null)
				ambienceSoundEffect.Stop();
		}
		//____________________________________________________________________
		private void OnMatchStarting(MatchBroadcastEvents.MatchStarting e)
		{
			if (ambienceSoundEffect != null)
				ambienceSoundEffect.Play();
		}
	}
}
