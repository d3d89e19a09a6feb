/*
 * Holds the mini game menu texts. Each game has a description followed by its title: CB with DB
 * for Glass Table and HB with IB for Zone Fight. AB with BB is the coming-soon entry. EB and FB
 * each carry a {0} slot for a player name, and GB is the menu's own title.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class FNF : PIF {
        public FNF() {
        }

        public PKF AB { get { return new PKF("More exciting mini games on their way!"); } }
        public PKF BB { get { return new PKF("Coming Soon"); } }
        public PKF CB { get { return new PKF("It's a race to the targets and the high score. Chain your hits for multipliers!"); } }
        public PKF DB { get { return new PKF("Glass Table"); } }
        public PKF EB { get { return new PKF("Waiting for {0} to press play"); } }
        public PKF FB { get { return new PKF("{0}, choose a mini game, then press 'play' to start."); } }
        public PKF GB { get { return new PKF("minis"); } }
        public PKF HB { get { return new PKF("Keep the ball in play and hit the targets to deplete your opponent's energy."); } }
        public PKF IB { get { return new PKF("Zone Fight"); } }

    }
}
