/*
 * Base for listeners that cast a ray from the pointer through a camera and report hits on
 * colliders. Each update, if Context.Input.Enabled, it dispatches to one handler by input state,
 * in the order Detected, Sustained, Released. A detected hit that passes the target filter becomes
 * focusedInstance, which subclasses use on later held and release frames. SetCamera must be called
 * before updates, since every ray uses camera.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Behaviours.Inputs;
using Dalvitro.Unity.Widgets;
using Dalvitro.Unity.Extensions;
using UnityEngine;
using Camera = UnityEngine.Camera;

namespace Dalvitro.Unity.Behaviours.Listeners
{
	public abstract class RaycastColliderListener : DalvitroBehaviour, IDisposable
	{
		protected readonly IInput input;
		protected IInstance focusedInstance;
		protected Camera camera;
		
		public IList<IInstance> AllowedTargets { get; private set; }
		public LayerMask LayerMask { get; set; }
		public float RayDistance { get; set; }

		protected RaycastColliderListener()
		{
			AllowedTargets = new List<IInstance>();
			LayerMask = new LayerMask(new Layer[0]);
			RayDistance = 5000;

			input = InputFactory.Create();
		}

		public void SetCamera(Camera camera)
		{
			this.camera = camera;
		}

		public abstract void Dispose();
		protected abstract void ContactReleased();
		protected abstract void ContactSustained();
		protected abstract void OnContactDetected(IInstance instance, Vector3 hitPoint);

		protected override void OnUpdate()
		{
			if (!Context.Input.Enabled) return;

			if (input.Detected) ContactDetected();
			else if (input.Sustained) ContactSustained();
			else if (input.Released) ContactReleased();
		}

		protected bool GameObjectIsAValidTarget(GameObject go, out IInstance instance)
		{
			// An empty AllowedTargets accepts any hit object and wraps it in a new
			// StandardInstance on each press. Otherwise, only a listed instance whose GameObject
			// matches is accepted.
			if (AllowedTargets.Count() == 0)
			{
				instance = new StandardInstance(go);
				return true;
			}

			instance = AllowedTargets.FirstOrDefault(t => (((IHaveGameObject) t).GameObject == go));

			return instance != null;
		}

		private void ContactDetected()
		{
			var ray = camera.ScreenPointToRay(input.Vector);
			RaycastHit hit;

			if (!Physics.Raycast(ray, out hit, RayDistance, LayerMask.Value)) return;

			var go = hit.collider.gameObject;
			IInstance instance;

			if (GameObjectIsAValidTarget(go, out instance))
			{
				focusedInstance = instance;
				OnContactDetected(instance, hit.point);
			}
		}
	}
}
