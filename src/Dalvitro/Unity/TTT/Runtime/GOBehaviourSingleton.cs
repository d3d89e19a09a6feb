/*
 * Component wrapper that shows and hides its GameObject and destroys it at most once.
 * Instance(GameObject) reuses an existing component or adds one, while Instance(string) creates a
 * new GameObject on every call, so repeated calls yield separate objects. Activate, Deactivate and
 * state toggle the GameObject's active flag. Dispose destroys the object only while it is alive
 * and not yet disposed.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class GOBehaviourSingleton : GOBehaviour, IGOBehaviourSingleton, IDisposable
	{
		private bool _isDisposed;

		public GOBehaviourSingleton()
		{
		}

		public static IGOBehaviourSingleton Instance(GameObject go)
		{
			return Instance<GOBehaviourSingleton>(go, true);
		}

		/// <summary>
		/// This overload passes its own null default explicitly, so the generic overload's
		/// "Instance" default name is not used along this path.
		/// </summary>
		public static IGOBehaviourSingleton Instance(string goName = null)
		{
			return Instance<GOBehaviourSingleton>(goName);
		}

		protected static A Instance<A>(GameObject _go, bool state = true) where A : GOBehaviour, IGOBehaviourSingleton, new()
		{
			A a = _go.GetComponent<A>();
			// Unity's overloaded null check also treats the editor's placeholder for a
			// missing component as missing.
			if (a == null)
			{
				a = _go.AddComponent<A>();
			}
			A result = a;
			// Both shown callers pass true and return here. With false, the component is also
			// added to every descendant, including inactive ones and the root's own transform.
			if (state)
			{
				return result;
			}
			EnumerableExt.ForEach(_go.GetComponentsInChildren<Transform>(true), AddComponentIfMissing<A>);
			return result;
		}

		protected static A Instance<A>(string goName = "Instance") where A : GOBehaviour, IGOBehaviourSingleton, new()
		{
			GameObject go = new GameObject(goName);
			return Instance<A>(go, true);
		}

		public bool state
		{
			get
			{
				// Reads and writes the GameObject's own active flag.
				return base.gameObject.active;
			}
			set
			{
				base.gameObject.active = value;
			}
		}

		public void Deactivate()
		{
			state = false;
		}

		public void Dispose()
		{
			// After OnDestroy has run, isAlive is false, so disposing an already destroyed object
			// does nothing.
			if (!isAlive)
			{
				return;
			}
			if (_isDisposed)
			{
				return;
			}
			// Destroy takes effect at the end of the frame, so this flag stops a second Dispose in
			// the same frame from queuing another destruction.
			_isDisposed = true;
			UnityEngine.Object.Destroy(base.gameObject);
		}

		public void Activate()
		{
			state = true;
		}

		protected override void OnGODestroyed()
		{
			base.OnGODestroyed();
			PassivateInstance();
		}

		protected void PassivateInstance()
		{
		}

		private void __Guard()
		{
			// Uses the name cached at Awake, because the GameObject may already be gone.
			if (!isAlive)
			{
				throw new GameObjectNotFoundException(_name);
			}
		}

		private static void AddComponentIfMissing<A>(Transform t) where A : GOBehaviour, IGOBehaviourSingleton, new()
		{
			// Checks each descendant's GameObject first so that existing components are not
			// duplicated.
			if (t.gameObject.GetComponent<A>() == null)
			{
				t.gameObject.AddComponent<A>();
			}
		}
	}
}
