/*
 * Holds the finishing headings for an event: gold, silver and bronze medal texts, plus texts for a
 * big win, a defeat and finishing out of the medals. The letters follow the alphabetical order of
 * the texts, not the rank.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class GMF : RRE {
        public GMF() {
        }

        public PKF AB { get { return new PKF("Big Winner!"); } }
        public PKF BB { get { return new PKF("Bronze Medalist"); } }
        public PKF CB { get { return new PKF("Defeated"); } }
        public PKF DB { get { return new PKF("Gold Medalist"); } }
        public PKF EB { get { return new PKF("Out Of The Medals"); } }
        public PKF FB { get { return new PKF("Silver Medalist"); } }

    }
}
