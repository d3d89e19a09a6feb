/*
 * MonoBehaviour base that caches its GameObject's name and tracks whether the behaviour is alive.
 * Unity's Awake marks it alive and then calls the OnAwake hook, and OnDestroy marks it dead and
 * then calls OnGODestroyed. Subclasses override these hooks instead of the Unity messages.
 */
using JetBrains.Annotations;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public class GOBehaviour : MonoBehaviour
	{
		protected string _name;
		private bool _isAlive;

		public GOBehaviour()
		{
		}

		public string go_name
		{
			get
			{
				// Each read refreshes the cached name from the GameObject, so the cache follows
				// renames made elsewhere.
				return _name = base.gameObject.name;
			}
			set
			{
				_name = base.gameObject.name = value;
			}
		}

		public bool isAlive
		{
			get
			{
				return _isAlive;
			}
			private set
			{
				_isAlive = value;
			}
		}

		[UsedImplicitly]
		public void Awake()
		{
			_name = base.gameObject.name;
            // Liveness is set before the hook runs, so OnAwake overrides already see isAlive as
            // true.
            isAlive = true;
            OnAwake();
		}

		[UsedImplicitly]
		public void OnDestroy()
		{
            // Cleared before the hook, so OnGODestroyed overrides see isAlive as false.
            isAlive = false;
            OnGODestroyed();
		}

		protected virtual void OnAwake()
		{
		}

		protected virtual void OnGODestroyed()
		{
		}
	}
}
