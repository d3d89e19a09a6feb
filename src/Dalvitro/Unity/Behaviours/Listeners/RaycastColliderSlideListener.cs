/*
 * Reports press, drag and release gestures on colliders. StartSlide fires on the press, Sliding on
 * each held frame whose ray hits the focused object, and EndSlide on release, followed by Clicked
 * when the hit point never changed. Held frames whose ray misses or hits another object raise
 * nothing.
 */
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.Listeners
{
	public class RaycastColliderSlideListener : RaycastColliderListener
	{
		public event InstanceHitEventHandler Clicked
		{
			add { clicked += value; }
			remove { clicked -= value; }
		}

		public event InstanceHitEventHandler EndSlide
		{
			add { endSlide += value; }
			remove { endSlide -= value; }
		}

		public event InstanceHitEventHandler Sliding
		{
			add { sliding += value; }
			remove { sliding -= value; }
		}

		public event InstanceHitEventHandler StartSlide
		{
			add { startSlide += value; }
			remove { startSlide -= value; }
		}

		private InstanceHitEventHandler clicked = (a, b) => { };
		private InstanceHitEventHandler endSlide = (a, b) => { };
		private InstanceHitEventHandler sliding = (a, b) => { };
		private InstanceHitEventHandler startSlide = (a, b) => { };
		private bool moved;
		private Vector3 lastPos;

		public RaycastColliderSlideListener()
		{
			LayerMask = new LayerMask(new Layer[0]);
		}

		public override void Dispose()
		{
			endSlide = (a, b) => { };
			sliding = (a, b) => { };
			startSlide = (a, b) => { };
		}

		protected override void ContactReleased()
		{
			if (focusedInstance != null)
			{
				var ray = camera.ScreenPointToRay(input.Vector);
				RaycastHit hit;

				// A release that misses every collider, or hits another object, still ends the
				// slide, with Vector3.zero as the point.
				if (!Physics.Raycast(ray, out hit, RayDistance, LayerMask.Value))
				{
					endSlide(focusedInstance, Vector3.zero);
				}
				else
				{
					var go = hit.collider.gameObject;

					if (focusedInstance != null && ((IHaveGameObject) focusedInstance).GameObject == go)
					{
						endSlide(focusedInstance, hit.point);

						// For example, press at (1,0,2) and hold still: every sustained hit equals
						// lastPos, so moved stays false, and a release on the object raises
						// EndSlide then Clicked.
						if (!moved) clicked(focusedInstance, hit.point);
					}
					else
					{
						endSlide(focusedInstance, Vector3.zero);
					}
				}
			}

			focusedInstance = null;
		}

		protected override void ContactSustained()
		{
			var ray = camera.ScreenPointToRay(input.Vector);
			RaycastHit hit;

			if (!Physics.Raycast(ray, out hit, RayDistance, LayerMask.Value)) return;

			var go = hit.collider.gameObject;

			if (focusedInstance != null && ((IHaveGameObject) focusedInstance).GameObject == go)
			{
				// Any frame whose hit point differs from the last one marks the gesture as moved
				// for the rest of the press.
				if (lastPos != hit.point) moved = true;

				lastPos = hit.point;

				sliding(focusedInstance, hit.point);
			}
		}

		protected override void OnContactDetected(IInstance instance, Vector3 hitPoint)
		{
			// Resetting here starts each press unmoved, at the press point.
			moved = false;
			lastPos = hitPoint;

			startSlide(instance, hitPoint);
		}
	}
}
