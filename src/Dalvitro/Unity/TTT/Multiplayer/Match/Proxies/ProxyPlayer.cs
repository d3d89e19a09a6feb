/*
 * A Player whose three name arguments all take one name, with Sex.Male fixed.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Match.Proxies {
    using Dalvitro.Unity.TTT.Models;
    using Dalvitro.Unity.TTT.Scenes.Match.Models;

    public class ProxyPlayer : Player {
        public ProxyPlayer(string name, int country, PlayerMatchData matchData)
            : base(name, name, name, country, Sex.Male, matchData) {}
    }
}
