using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class GHD {
		public Vector3 KB { get; private set; }		// Player position
		public Vector3 LB { get; private set; }		// Player euler angle
		public Vector3 MB { get; private set; }		// Camera localposition
		public Vector3 NB { get; private set; }		// Camera localEulerAngles
		public Vector3 OB { get; private set; }		// Pivot localEulerAngles
		public Vector3 PB { get; private set; }		// Player Motor position
		public int QB { get; private set; }			// Slice number
		public float RB { get; private set; }		// Collision frontMin
		public float SB { get; private set; }		// Collision frontRight
		public float TB { get; private set; }		// Collision frontLeft


		/// <summary>
		/// The argument order does not follow property order: a goes to PB, b to KB, d to NB, e to
		/// OB, f to LB and g to MB.
		/// </summary>
		public GHD( Vector3 a, Vector3 b, Vector3 d, Vector3 e, Vector3 f, Vector3 g, URB h, int i ) {
			PB = a;
			KB = b;
			NB = d;
			OB = e;
			LB = f;
			MB = g;
			QB = i;

			// Collision bounds sit 1.8 in from each edge; for example an FB of 10 gives TB = -3.2
			// and RB = 3.2. RB and TB come from FB and SB from EB, so both extents of h matter.
			TB = h.FB/-2.0f + 1.8f;
			RB = h.FB/2.0f - 1.8f;
			SB = h.EB/2.0f - 1.8f;
		}
	}
}
