/*
 * Sealed class over HAD and interface JL that adds no members.
 */
namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class XFD: HAD, JL {
		public XFD() {
		}
	}
}
