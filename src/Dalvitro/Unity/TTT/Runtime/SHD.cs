/*
 * A HAD that also implements JL and carries one PFD, set at construction and exposed as BB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class SHD : HAD, JL {
		public PFD BB { get; private set; }


		public SHD( PFD a ) {
			BB = a;
		}
	}
}
