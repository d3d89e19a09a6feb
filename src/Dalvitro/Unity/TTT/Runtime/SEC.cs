/*
 * Holds a center and radius and answers containment and gap queries. Every query first passes the
 * other point through LK.JB with the center's z, then measures from the center.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SEC : ZCB
	{
		private Vector3 centerValue;
		private float radiusValue;

		public SEC(Vector3 center, float radius)
		{
			EB = center;
			FB = radius;
		}

		public Vector3 EB
		{
			get => centerValue;
			private set => centerValue = value;
		}

		public float FB
		{
			get => radiusValue;
			private set => radiusValue = value;
		}

		public bool GB(Vector3 worldPoint)
		{
			Vector3 localPoint = LK.JB(worldPoint, EB.z);
			float distance = (EB - localPoint).magnitude;
			return distance <= FB;
		}

		public float HB(Vector3 worldPoint)
		{
			Vector3 localPoint = LK.JB(worldPoint, EB.z);
			float distance = (EB - localPoint).magnitude;
			return GK.FB(distance - FB, 0f);
		}

		public float IB(ZCB other)
		{
			Vector3 otherCenter = LK.JB(other.EB, EB.z);
			Vector3 delta = EB - otherCenter;
			// Centers 10 apart with radii 3 and 2 give 10 − 3 − 2 = 5 before GK.FB with 0.
			float distance = delta.magnitude - FB - other.FB;
			return GK.FB(distance, 0f);
		}
	}
}
