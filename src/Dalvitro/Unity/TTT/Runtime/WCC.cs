/*
 * Sealed OCC subclass implementing JL; adds no members of its own.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class WCC : OCC, JL
	{
	}
}
