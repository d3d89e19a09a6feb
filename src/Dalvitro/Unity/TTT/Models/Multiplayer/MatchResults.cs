/*
 * Bundles the two players' results objects and exposes them only through the IMatchResultsPlayer
 * interface.
 */
namespace Dalvitro.Unity.TTT.Models.Multiplayer
{
    public class MatchResults
    {
        public IMatchResultsPlayer Player1 { get; private set; }
        public IMatchResultsPlayer Player2 { get; private set; }

        public MatchResults(VersusMatchResultsPlayer p1Results, VersusMatchResultsPlayer p2Results)
        {
            this.Player1 = p1Results;
            this.Player2 = p2Results;
        }
    }
}
