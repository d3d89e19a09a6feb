/*
 * Turns raycast contacts into Down, Up and Click events. Down fires when a press or a held pointer
 * lands on the focused object, Up when the pointer leaves it or is released, and Click when the
 * release happens over the same object. lastEvent keeps held frames from repeating Down or Up.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.Listeners
{
	public class RaycastColliderClickListener : RaycastColliderListener
	{
		private InstanceHitEventHandler click = (a, b) => { };
		private InstanceHitEventHandler down = (a, b) => { };
		private InstanceHitEventHandler up = (a, b) => { };

		public event InstanceHitEventHandler Click
		{
			add { click += value; }
			remove { click -= value; }
		}

		public event InstanceHitEventHandler Down
		{
			add { down += value; }
			remove { down -= value; }
		}

		public event InstanceHitEventHandler Up
		{
			add { up += value; }
			remove { up -= value; }
		}

		private Events lastEvent;

		/// <summary>
		/// Replaces all three handlers with no-ops, dropping every subscriber.
		/// </summary>
		public override void Dispose()
		{
			click = (a, b) => { };
			down = (a, b) => { };
			up = (a, b) => { };
		}

		protected override void OnContactDetected(IInstance instance, Vector3 hitPoint)
		{
			lastEvent = Events.Down;
			down(instance, hitPoint);
		}

		protected override void ContactReleased()
		{
			var ray = camera.ScreenPointToRay(input.Vector);

			// Up is raised before the click test, with M.Origin as its point.
			if (focusedInstance != null) OnUp(focusedInstance, M.Origin);

			RaycastHit hit;

			// Click needs the release ray to hit the focused instance's own GameObject. The cast
			// means instances must implement IHaveGameObject.
			if (Physics.Raycast(ray, out hit, RayDistance, LayerMask.Value) &&
			    focusedInstance != null &&
			    ((IHaveGameObject) focusedInstance).GameObject == hit.collider.gameObject)
			{
				OnClick(focusedInstance, hit.point);
			}

			// Clearing focus ends the gesture, so later held frames do nothing until a new press
			// is detected.
			focusedInstance = null;
		}

		protected override void ContactSustained()
		{
			if (focusedInstance == null) return;

			var ray = camera.ScreenPointToRay(input.Vector);
			RaycastHit hit;

			if (Physics.Raycast(ray, out hit, RayDistance, LayerMask.Value))
			{
				if (hit.collider.gameObject == ((IHaveGameObject) focusedInstance).GameObject)
				{
					// Coming back onto the object after leaving it raises Down again through
					// OnContactDetected.
					if (lastEvent != Events.Down) OnContactDetected(focusedInstance, hit.point);
				}
				else
				{
					if (lastEvent != Events.Up) OnUp(focusedInstance, hit.point);
				}
			}
			else
			{
				if (lastEvent != Events.Up) OnUp(focusedInstance, hit.point);
			}
		}

		private void OnClick(IInstance instance, Vector3 hitPoint)
		{
			lastEvent = Events.Click;
			click(instance, hitPoint);
		}

		private void OnUp(IInstance instance, Vector3 hitPoint)
		{
			lastEvent = Events.Up;
			up(instance, hitPoint);
		}

		private enum Events
		{
			Click,
			Down,
			Up
		}
	}
}
