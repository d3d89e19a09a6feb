/*
 * Holds the texts for a connection ended by the service: a body, a continue button and a heading.
 * AB and CB both contain the GameService token in doubled braces.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class DNF : DYE {
        public DNF() {
        }

        public PKF AB { get { return new PKF("{{GameService}} has ended your connection. Bummer."); } }
        public PKF BB { get { return new PKF("continue"); } }
        public PKF CB { get { return new PKF("{{GameService}}"); } }

    }
}
