/*
 * Holds the shared flags and hit counter that the guest ball-flight states read and reset as they
 * change.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.GuestBallFlight
{
	public class GuestBallFlightSimContext
	{
		public bool CollectingData { get; set;  }
		public ushort HitCount { get; set; }
		public bool TreatUpdatesFromHostAsAbsolute { get; set; }
	}
}
