/*
 * Holds the lessons menu texts: four lesson names, a continue button and the menu title AB.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class INF : QIF {
        public INF() {
        }

        /// <summary>
        /// EB has a vertical bar between its two words, which no other text here has.
        /// </summary>
        public PKF EB { get { return new PKF("advanced|serve"); } }
        public PKF FB { get { return new PKF("continue"); } }
        public PKF BB { get { return new PKF("returns"); } }
        public PKF DB { get { return new PKF("serve"); } }
        public PKF CB { get { return new PKF("spin"); } }
        public PKF AB { get { return new PKF("lessons"); } }

    }
}
