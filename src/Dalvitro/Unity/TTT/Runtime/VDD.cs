/*
 * Declares a sealed type that combines UDD with WK and adds no members of its own.
 */
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime {
	public sealed class VDD : UDD , WK {}
}
