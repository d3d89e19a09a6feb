// Stand-in for the Unity engine: the player loop that sends the messages, runs coroutines and advances Time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// Not a Unity member: the hook by which the host plays the engine's part.
	public static class PlayerLoop
	{
		private static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();
		private static readonly HashSet<Component> awoken = new HashSet<Component>(ReferenceEqualityComparer.Instance);
		private static readonly HashSet<Component> enabledOnes = new HashSet<Component>(ReferenceEqualityComparer.Instance);
		private static readonly HashSet<Component> started = new HashSet<Component>(ReferenceEqualityComparer.Instance);
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
		private static float fixedAccumulator;

		public static int PendingLevel { get; internal set; } = -1;

		public static bool QuitRequested { get; internal set; }

		public static int TakeLevel()
		{
			int level = PendingLevel;
			PendingLevel = -1;
			return level;
		}

		public static void FeedKey(KeyCode key) { Input.Feed(key); }

		public static void FeedTouch(Vector2 position) { Input.Feed(position); }

		public static void SendApplicationPause(bool paused)
		{
			foreach (Component c in Behaviours())
				if (IsRunning(c)) Send(c, "OnApplicationPause", paused);
		}

		public static void RunFrame(float deltaTime)
		{
			Time.Advance(deltaTime);
			Input.BeginFrame();
			foreach (Component c in Behaviours())
				if (IsRunning(c) && started.Add(c)) Call(c, "Start");
			foreach (Component c in Behaviours())
				if (IsRunning(c) && started.Contains(c)) Call(c, "Update");
			foreach (Coroutine co in coroutines.ToList())
				if (!co.done && Ready(co)) Step(co);
			coroutines.RemoveAll(co => co.done);
			fixedAccumulator += Math.Min(Time.deltaTime, 1f / 3f);
			// The fixed steps run after Update and the coroutines of the same frame, unlike Unity,
			// which runs FixedUpdate and the physics step before Update.
			while (fixedAccumulator >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f)
			{
				fixedAccumulator -= Time.fixedDeltaTime;
				Time.inFixedStep = true;
				foreach (Component c in Behaviours())
					if (IsRunning(c) && started.Contains(c)) Call(c, "FixedUpdate");
				Physics.Step(Time.fixedDeltaTime);
				Time.inFixedStep = false;
			}
			foreach (Component c in Behaviours())
				if (IsRunning(c) && started.Contains(c)) Call(c, "LateUpdate");
			// Animations advance after LateUpdate here, unlike Unity, which updates them between
			// Update and LateUpdate, so LateUpdate sees last frame's pose.
			foreach (Animation a in GameObject.Live.ToList().SelectMany(g => g.GetComponents<Animation>()))
				if (a.isActiveAndEnabled) a.Advance(Time.deltaTime);
			var due = destroys.Where(d => d.due <= Time.time).ToList();
			destroys.RemoveAll(d => d.due <= Time.time);
			foreach (var d in due)
				if (Object.IsAlive(d.target)) d.target.DestroyNow();
			Input.EndFrame();
		}

		public static void UnloadScene()
		{
			foreach (GameObject g in GameObject.Live.ToList())
				if (!g.destroyed && g.transform.parent == null && !g.keptOnLoad) g.DestroyNow();
		}

		private static IEnumerable<Component> Behaviours()
		{
			return GameObject.Live.ToList().SelectMany(g => g.components.ToList()).Where(c => c is MonoBehaviour);
		}

		private static bool IsRunning(Component c)
		{
			return !c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabled);
		}

		internal static void ComponentAdded(Component c)
		{
			if (!c.gameObject.activeInHierarchy) return;
			if (awoken.Add(c)) Call(c, "Awake");
			if (IsRunning(c) && enabledOnes.Add(c)) Call(c, "OnEnable");
		}

		internal static void ActivationChanged(IEnumerable<GameObject> subtree, List<GameObject> before)
		{
			foreach (GameObject g in subtree.ToList())
			{
				if (!g.inScene) continue;
				bool was = before.Any(b => ReferenceEquals(b, g)), now = g.activeInHierarchy;
				if (now && !was)
					foreach (Component c in g.components.ToList()) ComponentAdded(c);
				else if (was && !now)
					foreach (Component c in g.components.ToList())
					{
						Stop(c as MonoBehaviour, co => true);
						if (enabledOnes.Remove(c)) Call(c, "OnDisable");
					}
			}
		}

		internal static void EnabledChanged(Behaviour b, bool was)
		{
			if (!b.gameObject.inScene) return;
			bool now = b.isActiveAndEnabled;
			if (now && !was) ComponentAdded(b);
			else if (was && !now && enabledOnes.Remove(b)) Call(b, "OnDisable");
		}

		internal static void Destroying(Component c)
		{
			Stop(c as MonoBehaviour, co => true);
			if (enabledOnes.Remove(c)) Call(c, "OnDisable");
			if (awoken.Remove(c)) Call(c, "OnDestroy");
			started.Remove(c);
		}

		internal static void ScheduleDestroy(Object target, float delay)
		{
			destroys.Add((target, Time.time + delay));
		}

		internal static void Send(Component c, string name, object value)
		{
			if (!(c is MonoBehaviour)) return;
			MethodInfo method = Find(c.GetType(), name, 1);
			if (method != null && method.GetParameters()[0].ParameterType.IsInstanceOfType(value)) Invoke(c, method, new[] { value });
			else Call(c, name);
		}

		private static void Call(Component c, string name)
		{
			if (!(c is MonoBehaviour)) return;
			MethodInfo method = Find(c.GetType(), name, 0);
			if (method != null) Invoke(c, method, null);
		}

		private static void Invoke(Component c, MethodInfo method, object[] args)
		{
			try
			{
				object result = method.Invoke(c, args);
				if (result is IEnumerator routine) ((MonoBehaviour)c).StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
			}
		}

		private static MethodInfo Find(Type type, string name, int parameters)
		{
			if (messages.TryGetValue((type, name, parameters), out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethodDefinition);
				if (found != null) break;
			}
			messages[(type, name, parameters)] = found;
			return found;
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			co.stack.Push(routine);
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
		{
			if (ReferenceEquals(owner, null)) return;
			foreach (Coroutine co in coroutines)
				if (co.owner == (object)owner && which(co)) co.done = true;
		}

		private static bool Ready(Coroutine co)
		{
			if (!IsRunningOwner(co.owner)) return false;
			if (co.awaited != null && !co.awaited.done) return false;
			return Time.frameCount >= co.resumeFrame && Time.time >= co.resumeTime;
		}

		private static bool IsRunningOwner(MonoBehaviour owner)
		{
			return !owner.destroyed && owner.gameObject.activeInHierarchy;
		}

		private static void Step(Coroutine co)
		{
			co.awaited = null;
			while (!co.done)
			{
				IEnumerator top = co.stack.Peek();
				bool moved;
				try
				{
					moved = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					co.done = true;
					return;
				}
				if (!moved)
				{
					co.stack.Pop();
					if (co.stack.Count == 0) co.done = true;
					continue;
				}
				object yielded = top.Current;
				if (yielded is IEnumerator nested)
				{
					co.stack.Push(nested);
					continue;
				}
				if (yielded is Coroutine other)
				{
					if (other.done) continue;
					co.awaited = other;
					co.resumeFrame = Time.frameCount + 1;
					return;
				}
				// Every other yielded value, whatever its type, just waits for the next frame,
				// unlike Unity, where some yield instructions such as WaitForEndOfFrame resume
				// within the same frame.
				co.resumeFrame = Time.frameCount + 1;
				co.resumeTime = yielded is WaitForSeconds wait ? Time.time + wait.seconds : 0f;
				return;
			}
		}
	}

	public static class Time
	{
		private static float delta;
		internal static bool inFixedStep;

		public static float time { get; private set; }
		public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : delta; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; private set; }
		public static int renderedFrameCount { get { return frameCount; } }
		public static float realtimeSinceStartup { get; private set; }

		internal static void Advance(float seconds)
		{
			delta = seconds * timeScale;
			time += delta;
			// Real time here is only the sum of the unscaled seconds handed to each frame, not the
			// wall clock that Unity reads.
			realtimeSinceStartup += seconds;
			frameCount++;
		}
	}
}
