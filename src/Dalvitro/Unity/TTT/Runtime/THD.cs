/*
 * A HAD that also implements JL and carries one PFD, set at construction and exposed as BB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class THD : HAD, JL {
		public PFD BB { get; private set; }


		public THD( PFD a ) {
			BB = a;
		}
	}
}
