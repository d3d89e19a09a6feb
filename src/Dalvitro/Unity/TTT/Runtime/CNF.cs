/*
 * Holds the texts for online and local-network play: invitation prompts, connection progress
 * labels and failure notices. Most failures come as a longer body followed by its short heading,
 * such as EB with FB or NB with OB. Several texts carry a {0} slot for a name, and two carry a
 * GameService token in doubled braces, which is not a numbered slot.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class CNF : IFF {
        public CNF() {
        }

        public PKF AB { get { return new PKF("Would you like to play {0}?"); } }
        public PKF BB { get { return new PKF("Accept invitation?"); } }
        public PKF CB { get { return new PKF("We're just plugging you in."); } }
        public PKF DB { get { return new PKF("Connecting you now..."); } }
        public PKF EB { get { return new PKF("We couldn't connect you right now. Check those plugs and try again!"); } }
        public PKF FB { get { return new PKF("Connection fail!"); } }
        public PKF GB { get { return new PKF("Looking for an opponent on your local network."); } }
        public PKF HB { get { return new PKF("Your opponent is not talking sense. Sorry."); } }
        public PKF IB { get { return new PKF("Handshaking fail"); } }
        /// <summary>
        /// The doubled braces are not the {0} kind of slot used elsewhere here. If this text goes
        /// through a .NET composite format, each pair comes out as a single brace.
        /// </summary>
        public PKF JB { get { return new PKF("Something went wrong with {{GameService}}. Try again soon."); } }
        public PKF KB { get { return new PKF("{{GameService}} fail!"); } }
        public PKF LB { get { return new PKF("The invitation is no longer available. Sorry."); } }
        public PKF MB { get { return new PKF("Invitation expired"); } }
        public PKF NB { get { return new PKF("Check your Internet connection and then try again."); } }
        public PKF OB { get { return new PKF("Network fail!"); } }
        public PKF PB { get { return new PKF("Check that you're connected to the Internet and you're not on Airplane Mode."); } }
        /// <summary>
        /// QB and SB have the same heading and differ only in their bodies: PB names the Internet
        /// and RB the local WiFi. Changing one heading leaves the other as it is.
        /// </summary>
        public PKF QB { get { return new PKF("No network found"); } }
        public PKF RB { get { return new PKF("Check that you're on the local WiFi and not on Airplane Mode."); } }
        public PKF SB { get { return new PKF("No network found"); } }
        /// <summary>
        /// TB, UB and VB form one group: a body with a {0} slot and a line break, a button label,
        /// then the heading.
        /// </summary>
        public PKF TB { get { return new PKF("You need to be on the latest version of\nTable Tennis Touch like {0}!"); } }
        public PKF UB { get { return new PKF("update for free"); } }
        public PKF VB { get { return new PKF("Update needed"); } }
        /// <summary>
        /// WB and XB cover the other side needing the newer version, and WB also has a {0} slot and
        /// a line break.
        /// </summary>
        public PKF WB { get { return new PKF("{0} needs to udpate to your\nversion of Table Tennis Touch."); } }
        public PKF XB { get { return new PKF("Your friend is too old"); } }
        public PKF YB { get { return new PKF("You're connected! Let's play!"); } }
        public PKF ZB { get { return new PKF("Awkward."); } }
        public PKF AC { get { return new PKF("{0} said 'no'"); } }
        public PKF BC { get { return new PKF("Waiting for {0} to accept."); } }
        public PKF CC { get { return new PKF("Invitation sent"); } }
        public PKF DC { get { return new PKF("Accepting..."); } }
        /// <summary>
        /// EC, FC and GC are short progress labels, each ending in three dots.
        /// </summary>
        public PKF EC { get { return new PKF("Searching..."); } }
        public PKF FC { get { return new PKF("Connecting..."); } }
        public PKF GC { get { return new PKF("Waiting..."); } }
        /// <summary>
        /// HC with IC and JC with KC pair a timeout body with its heading, and JC carries a {0}
        /// slot.
        /// </summary>
        public PKF HC { get { return new PKF("Your opponent didn't reply in time. Sorry."); } }
        public PKF IC { get { return new PKF("Connection timed out"); } }
        public PKF JC { get { return new PKF("{0} isn't responding."); } }
        public PKF KC { get { return new PKF("No response"); } }

    }
}
