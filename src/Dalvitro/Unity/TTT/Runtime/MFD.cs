/*
 * Exposes two static settable properties, a KT and an NJB, that any code can read or replace.
 */
using UnityEngine ;

using Object = UnityEngine.Object ;

namespace Dalvitro.Unity.TTT.Runtime {
	public static class MFD {
		public static KT CB { get ; set ; }

		public static NJB DB { get ; set ; }
	}
}
