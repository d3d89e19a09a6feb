/*
 * Gives the body and heading for quitting an event part way through: AB is the body and BB the
 * heading, as in the other QXE subclasses.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class BMF : QXE {
        public BMF() {
        }

        public PKF AB { get { return new PKF("If you quit now, you'll lose your progress in this event."); } }
        public PKF BB { get { return new PKF("Quit?"); } }

    }
}
