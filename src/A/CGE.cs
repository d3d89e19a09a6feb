/*
 * A triangle built from a center and a size, with a point-in-triangle test and two distance
 * queries. The distance queries treat the shape as a circle of radius FB rather than as the
 * triangle.
 */
using UnityEngine;
using GK = Dalvitro.Unity.TTT.Runtime.GK;
using LK = Dalvitro.Unity.TTT.Runtime.LK;
using ZCB = Dalvitro.Unity.TTT.Runtime.ZCB;

namespace A {
	public struct CGE : ZCB {
		public Vector3 EB {
			get;
			private set;
		}

		public float FB {
			get;
			private set;
		}

		readonly float signedArea;
		readonly Vector3[] corners;

		public CGE(Vector3 center, float size) : this() {
			EB = center;
			FB = size;

			corners = new [] {
				new Vector3(EB.x - FB, EB.y - FB, 0),
				new Vector3(EB.x, EB.y + FB, 0),
				new Vector3(EB.x + FB, EB.y - FB, 0),
			};

			// Signed area of the three corners. With center (0,0) and size 1 the corners are
			// (-1,-1), (0,1) and (1,-1), which gives -2; the negative sign comes from their
			// clockwise order.
			signedArea = 0.5f * (-corners[1].y * corners[2].x + corners[0].y * (-corners[1].x + corners[2].x) + corners[0].x * (corners[1].y - corners[2].y) + corners[1].x * corners[2].y);
		}

		public bool GB(Vector3 point) {
			// Barycentric test in x and y only. Multiplying by sign makes it work for either
			// winding, and the strict comparisons leave points on an edge outside. For center
			// (0,0), size 1 and point (0,0): s = 2, t = 1, and 3 < 4, so the result is true.
			var sign = signedArea < 0 ? -1 : 1;

			var s = (corners[0].y * corners[2].x - corners[0].x * corners[2].y + (corners[2].y - corners[0].y) * point.x + (corners[0].x - corners[2].x) * point.y) * sign;
			var t = (corners[0].x * corners[1].y - corners[0].y * corners[1].x + (corners[0].y - corners[1].y) * point.x + (corners[1].x - corners[0].x) * point.y) * sign;

			return s > 0 && t > 0 && (s + t < 2 * signedArea * sign);
		}

		public float HB(Vector3 point) {
			var flattened = LK.JB(point, EB.z);
			var distance = (EB - flattened).magnitude - FB;

			return GK.FB(distance, 0f);
		}

		public float IB(ZCB other) {
			var flattened = LK.JB(other.EB, EB.z);
			var offset = EB - flattened;

			// Example: centers 5 apart with sizes 1 and 2 give 2 before GK.FB with 0.
			var distance = offset.magnitude - FB - other.FB;

			return GK.FB(distance, 0f);
		}
	}
}
