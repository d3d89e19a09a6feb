/*
 * Crowd-reaction cases with fixed values 0–5, so their numbers stay stable even if they are
 * reordered.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match
{
	public enum ProxyCrowdEvents
	{
		HumanHitsAce = 0,

		HumanLosesLongRally = 1,

		HumanWinsLongRally = 2,

		HumanWinsWithEndOfTableHit = 3,

		HumanWinsWithFastSmash = 4,

		HumanWinsWithSmash = 5
	}
}
