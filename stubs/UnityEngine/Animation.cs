// Stand-in for the Unity engine: animation holders; clips are blank, so their time runs but moves nothing.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class AnimationClip : Object
	{
		public AnimationClip() { }

		public float length { get; set; }
	}

	public sealed class AnimationState
	{
		internal bool playing;

		public AnimationClip clip { get; internal set; }
		public string name { get; internal set; }
		public float speed { get; set; } = 1f;
		public float time { get; set; }
		public float length { get { return clip != null ? clip.length : 0f; } }

		internal bool Running { get { return playing && (speed > 0f ? time < length : speed < 0f ? time > 0f : true); } }
	}

	public sealed class Animation : Behaviour
	{
		private List<AnimationState> states = new List<AnimationState>();

		private AnimationClip defaultClip;

		// A blank model's default clip is blank too.
		public AnimationClip clip { get { return defaultClip ?? (defaultClip = BlankClip("")?.clip); } set { defaultClip = value; } }
		public bool playAutomatically { get; set; } = true;
		public bool isPlaying { get { return states.Any(s => s.Running); } }

		public AnimationState this[string name] { get { return states.FirstOrDefault(s => s.name == name) ?? BlankClip(name); } }

		public AnimationClip GetClip(string name) { return this[name]?.clip; }

		public void AddClip(AnimationClip clip, string newName)
		{
			RemoveClip(newName);
			states.Add(new AnimationState { clip = clip, name = newName });
		}

		// A blank model's art is missing: it has each clip that the code asks for by name, blank.
		private AnimationState BlankClip(string name)
		{
			if (!gameObject.blank) return null;
			AddClip(new AnimationClip { name = name }, name);
			return states.Last();
		}

		public void RemoveClip(string clipName) { states.RemoveAll(s => s.name == clipName); }

		public bool Play() { return clip != null && Play(states.FirstOrDefault(s => s.clip == clip)?.name ?? clip.name); }

		public bool Play(string animation)
		{
			AnimationState state = this[animation];
			if (state == null) return false;
			foreach (AnimationState s in states) s.playing = s == state;
			return true;
		}

		public void Stop()
		{
			foreach (AnimationState s in states) Stop(s);
		}

		public void Stop(string name)
		{
			if (this[name] != null) Stop(this[name]);
		}

		private static void Stop(AnimationState state)
		{
			state.playing = false;
			state.time = 0f;
		}

		internal override Component CloneComponent()
		{
			Animation clone = (Animation)base.CloneComponent();
			clone.states = states.Select(st => new AnimationState { clip = st.clip, name = st.name, speed = st.speed, time = st.time, playing = st.playing }).ToList();
			return clone;
		}

		internal void Advance(float deltaTime)
		{
			foreach (AnimationState s in states.Where(s => s.Running)) s.time += s.speed * deltaTime;
		}
	}

	public class RuntimeAnimatorController : Object
	{
		private RuntimeAnimatorController() { }
	}

	public sealed class Animator : Behaviour
	{
		public float speed { get; set; } = 1f;
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }

		/// <summary>
		/// Empty body, unlike Unity's Animator, which moves to the named state.
		/// </summary>
		public void Play(string stateName, int layer) { }
		/// <summary>
		/// Empty body, unlike Unity's Animator, which evaluates its states by deltaTime.
		/// </summary>
		public void Update(float deltaTime) { }
		public void Play(string stateName, int layer, float normalizedTime) { }
	}

	public sealed class ParticleSystem : Component
	{
		public bool loop { get; set; } = true;
		/// <summary>
		/// A fixed 5 seconds, unlike Unity, which takes the duration from the system's settings.
		/// </summary>
		public float duration { get { return 5f; } }

		/// <summary>
		/// Empty bodies; Unity's ParticleSystem emits, stops, clears and simulates particles.
		/// </summary>
		public void Play() { }
		public void Stop() { }
		public void Clear() { }
		public void Simulate(float t) { }
	}
}
