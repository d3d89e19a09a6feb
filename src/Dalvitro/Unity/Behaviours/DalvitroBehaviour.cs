/*
 * Base component that turns Unity's Awake, Start, OnDestroy and OnTriggerEnter messages into
 * protected virtual hooks, and adds per-frame hooks driven by Context.Eventing instead of Unity's
 * own update messages. Start calls OnStart and then subscribes five private relays. OnDestroy
 * unsubscribes them before calling OnDestroying. So the update-style hooks fire only between Start
 * and destruction. Each relay drops the call when the GameObject is inactive, and all relays
 * except fixed update also drop it when the component is disabled.
 */
using System.Reflection;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours
{
	public abstract class DalvitroBehaviour : MonoBehaviour
	{
		[Obfuscation(Feature = "renaming")]
		public void Awake()
		{
			OnAwake();
		}

		[Obfuscation(Feature = "renaming")]
		public void OnDestroy()
		{
			// The relays are detached before OnDestroying, so derived cleanup never races with
			// another update hook on this component.
			Context.Eventing.FixedUpdate -= DoOnFixedUpdate;
			Context.Eventing.PostUpdate -= DoOnPostUpdate;
			Context.Eventing.PreFixedUpdate -= DoOnPreFixedUpdate;
			Context.Eventing.PreUpdate -= DoOnPreUpdate;
			Context.Eventing.Update -= DoOnUpdate;

			OnDestroying();
		}

		[Obfuscation(Feature = "renaming")]
		public void OnTriggerEnter(Collider other)
		{
			OnEnterTrigger(other);
		}

		[Obfuscation(Feature = "renaming")]
		public void Start()
		{
			OnStart();

			// Subscribing after OnStart means a derived class's OnStart always runs before its
			// first OnUpdate, OnPreUpdate or fixed-update hook.
			Context.Eventing.FixedUpdate += DoOnFixedUpdate;
			Context.Eventing.PreFixedUpdate += DoOnPreFixedUpdate;
			Context.Eventing.PostUpdate += DoOnPostUpdate;
			Context.Eventing.PreUpdate += DoOnPreUpdate;
			Context.Eventing.Update += DoOnUpdate;
		}

		protected virtual void OnAwake()
		{
		}

		protected virtual void OnDestroying()
		{
		}

		protected virtual void OnEnterTrigger(Collider other)
		{
		}

		protected virtual void OnFixedUpdate()
		{
		}

		protected virtual void OnPreFixedUpdate()
		{
		}

		protected virtual void OnStart()
		{
		}

		protected virtual void OnPostUpdate()
		{
		}

		protected virtual void OnPreUpdate()
		{
		}

		protected virtual void OnUpdate()
		{
		}

		/// <summary>
		/// Unlike the other relays, this one has no enabled check, so OnFixedUpdate still runs on a
		/// disabled component whose GameObject is active.
		/// </summary>
		private void DoOnFixedUpdate()
		{
			// Unity's overloaded equality also reports a destroyed object as null, so a relay that
			// fires after destruction only logs a warning.
			if (gameObject == null)
			{
				Debug.LogWarning("DalvitroBehaviour event firing but the GameObject is null.");
				return;
			}

			if (!gameObject.active)
				return;

			OnFixedUpdate();
		}

		private void DoOnPostUpdate()
		{
			if (gameObject == null)
			{
				Debug.LogWarning("DalvitroBehaviour event firing but the GameObject is null.");
				return;
			}

			if (!gameObject.active)
				return;

			if (!enabled)
				return;

			OnPostUpdate();
		}

		private void DoOnPreFixedUpdate()
		{
			if (gameObject == null)
			{
				Debug.LogWarning("DalvitroBehaviour event firing but the GameObject is null.");
				return;
			}

			if (!gameObject.active)
				return;

			if (!enabled)
				return;

			OnPreFixedUpdate();
		}

		private void DoOnPreUpdate()
		{
			if (gameObject == null)
			{
				Debug.LogWarning("DalvitroBehaviour event firing but the GameObject is null.");
				return;
			}

			if (!gameObject.active)
				return;

			if (!enabled)
				return;

			OnPreUpdate();
		}

		private void DoOnUpdate()
		{
			if (gameObject == null)
			{
				Debug.LogWarning("DalvitroBehaviour event firing but the GameObject is null.");
				return;
			}

			if (!gameObject.active)
				return;

			if (!enabled)
				return;

			OnUpdate();
		}
	}
}
