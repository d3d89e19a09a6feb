/*
 * Base for playable sounds. The constructor adds an AudioSource to the given instance, and Play
 * starts it and subscribes OnUpdate to the per-frame event. OnUpdate recomputes the volume each
 * frame until the clip ends, the object goes away or a disposing fade completes; it then raises
 * Completed and optionally disposes.
 */
using System;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Audio
{
	public abstract class SoundEffect : ISoundEffect
	{
		private readonly bool disposeOnComplete;

		private readonly SoundFader fader;

		private readonly Func<float> getVolume;

		private readonly float constantVolumeMultiplier;

		private bool disposeOnFade;

		private bool playing;

		protected AudioSource source;

		private bool stopped;

		protected abstract void OnPlay(AudioSource source);

		/// <summary>
		/// Starts with an empty handler, so raising it never needs a null check.
		/// </summary>
		private event Action<ISoundEffect> completed = a => {
		};

		public event Action<ISoundEffect> Completed
		{
			add
			{
				completed += value;
			}
			remove
			{
				completed -= value;
			}
		}

		protected SoundEffect(string name, AudioClip clip, IInstance sourceInstance, Func<float> getVolume, float constantVolumeMultiplier, bool disposeOnComplete = true)
		{
			Name = name;
			SourceInstance = sourceInstance;
			VolumeMultiplier = 1;
			this.getVolume = getVolume;
			this.constantVolumeMultiplier = constantVolumeMultiplier;
			this.disposeOnComplete = disposeOnComplete;
			// When the instance no longer exists, neither the source nor the fader is created, and
			// a later Play just disposes.
			if (!sourceInstance.StillExists)
			{
				return;
			}

			source = sourceInstance.AddComponent<AudioSource>();
			source.clip = clip;
			source.playOnAwake = false;
			fader = new SoundFader();
			Pitch = 1;
		}

		public bool Loop
		{
			set
			{
				if (source != null)
				{
					source.loop = value;
				}
			}
		}

		public string Name { get; private set; }

		public IInstance SourceInstance { get; private set; }

		public float Pitch { private get; set; }

		public float VolumeMultiplier { private get; set; }

		public void Dispose()
		{
			playing = false;
			Context.Eventing.Update -= OnUpdate;
			if (source == null)
			{
				return;
			}

			UnityEngine.Object.Destroy(source);
			source = null;
		}

		public void FadeOut(float t, bool thenDispose = true)
		{
			if (source == null || source.gameObject == null)
			{
				return;
			}
			if (stopped)
			{
				return;
			}

			disposeOnFade = thenDispose;
			fader.Start(t);
		}

		public void Play(float delay = 0)
		{
			if (playing)
			{
				return;
			}
			if (source == null || source.gameObject == null)
			{
				this.Dispose();
				return;
			}

			if (delay > 0)
			{
				stopped = false;
				// A Stop during the wait sets stopped, which cancels this delayed Play.
				Chains.Wait.For(delay).Then(() => {
					if (stopped)
					{
						return;
					}
					this.Play();
				});
				return;
			}

			playing = true;
			stopped = false;
			OnPlay(source);
			UpdateVolume();
			source.pitch = Pitch;
			source.Play();
			Context.Eventing.Update += OnUpdate;
		}

		/// <summary>
		/// Leaves the AudioSource component in place; only Dispose removes it.
		/// </summary>
		public void Stop()
		{
			playing = false;
			Context.Eventing.Update -= OnUpdate;
			if (source == null || source.gameObject == null)
			{
				this.Dispose();
				return;
			}

			stopped = true;
			source.Stop();
		}

		private void OnUpdate()
		{
			if (source != null && source.gameObject != null)
			{
				UpdateVolume();
				// A fade without disposal only silences the sound, so completion then waits for
				// the clip to end.
				var done = fader.Complete && disposeOnFade;
				if (source.isPlaying && !done)
				{
					return;
				}
			}
			// Stop unsubscribes before this point can be reached, so stopping does not raise
			// Completed.
			playing = false;
			Context.Eventing.Update -= OnUpdate;

			completed(this);

			if (disposeOnComplete)
			{
				Dispose();
			}
		}

		private void UpdateVolume()
		{
			// For example, ambient 0.8 × constant 1 × VolumeMultiplier 0.5 × fader 1 gives 0.4.
			var volume = getVolume() * constantVolumeMultiplier * VolumeMultiplier * fader.Level;
			// The write is skipped when RoughlyEquals with 2 reports the values as equal.
			if (!volume.RoughlyEquals(source.volume, 2))
			{
				source.volume = volume;
			}
		}
	}
}
