/*
 * Member-less FMC message that also implements WK; GNC.UB routes it to YB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class LMC : FMC, WK
	{

	}
}
