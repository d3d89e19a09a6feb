/*
 * Holds the notice for a shot that needs the advanced serve. BB is the heading, and the body AB
 * starts with an ellipsis that continues the heading.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class WMF : QXE {
        public WMF() {
        }

        public PKF BB { get { return new PKF("That's Impossible ..."); } }
        public PKF AB { get { return new PKF("... even for a computer!\n\nYou'll need to use your Advanced Serve to make this shot. Remember your training (and DOUBLE-TAP to serve like a pro)."); } }

    }
}
