/*
 * Watches its own transform and records a snapshot of position, rotation and scale in Start.
 * Whenever the snapshot taken in an update differs from the stored one, it raises Transformed with
 * the GameObject, the previous snapshot and the current one, then stores the current one.
 */
using UnityEngine;

namespace Dalvitro.Unity.Behaviours.Listeners
{
	public class TransformListener : DalvitroBehaviour
	{
		private GameObjectTransformedEventHandler transformed = (a, b, c) => { };

		private MTransform previous;

		public event GameObjectTransformedEventHandler Transformed
		{
			add { transformed += value; }
			remove { transformed -= value; }
		}

		protected override void OnStart()
		{
			previous = new MTransform(transform.position, transform.rotation, transform.localScale);
		}

		protected override void OnUpdate()
		{
			var t = new MTransform(transform.position, transform.rotation, transform.localScale);

			if (t.Equals(previous)) return;

			transformed(gameObject, previous, t);
			previous = t;
		}
	}
}
