/*
 * Holds the hit count and the data-sending flag that the host flight states share through one
 * instance.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.HostBallFlight {
    public class HostBallFlightSimContext {
        public bool CollectingData { get; set; }

        public ushort HitCount { get; set; }
    }
}
