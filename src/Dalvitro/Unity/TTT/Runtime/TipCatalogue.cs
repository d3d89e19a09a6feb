/*
 * Builds two fixed tip lists once in the constructor and hands them out unchanged. The basic list
 * holds 25 entries, and the full list is those same 25 in the same order followed by three Career
 * Mode entries, 28 in all, so any index below 25 holds the same tip in both. Every entry's second
 * argument is 23, and in the basic list the first argument falls from 1.0 down to 0.4.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using global::System.Linq;

    /// <summary>
    /// Has no static state; each instance builds its own pair of arrays.
    /// </summary>
    public sealed class TipCatalogue
    {
        /// <summary>
        /// Never reassigned after construction, though its slots stay writable through GetAllTips.
        /// </summary>
        private readonly TipEntry[] allTips;
        /// <summary>
        /// The order here is the order callers receive; a tip inserted here also shifts the three
        /// extras along in allTips.
        /// </summary>
        private readonly TipEntry[] basicTips;

        /// <summary>
        /// All tip text and numbers are fixed here; nothing is loaded or passed in.
        /// </summary>
        public TipCatalogue()
        {
            // Must be assigned before allTips is built, because the Concat below reads this field.
            this.basicTips = new[]
                      {
                          new TipEntry(1.0f, 23, "The faster you stroke your finger, the faster you'll hit the ball.\nStroke really fast to smash!"),
                          new TipEntry(1.0f, 23, "You can change your bat during a match in the Pause menu.\nIf your opponent is too hard, try a better bat!"),
                          new TipEntry(0.9f, 23, "For an advanced serve, simply double-tap below the table's baseline to toss the ball."),
                          new TipEntry(0.9f, 23, "Boost enhances your shots by increasing your power and spin.\nWhen you hit a ball with boost its trail glows green."),
                          new TipEntry(0.9f, 23, "You can add Boost during a match - it'll help you hit the ball faster and add more spin."),
                          new TipEntry(0.9f, 23, "Try to play with short, smooth finger movements. Keep your finger well inside the lit screen area."),
                          new TipEntry(0.9f, 23, "You have infinite Boost in Quick Game but it's limited in Career. Use it wisely, or not at all!"),
                          new TipEntry(0.8f, 23, "To add spin to a shot, hit the ball then quickly drag your finger in the direction you'd like to spin."),
                          new TipEntry(0.8f, 23, "Each bat has different characteristics - look for faster and spinnier bats to help outwit your opponent!"),
                          new TipEntry(0.8f, 23, "Try to vary the length, angle, speed and spin of your shots in order to fox your opponent!"),
                          new TipEntry(0.8f, 23, "There are 9 bats to play with.\nWin Reputation points in Career Mode to unlock better bats."),
                          new TipEntry(0.6f, 23, "Time your use of Boost carefully.\nThe meter will flash when you're running low - tap to top up!"),
                          new TipEntry(0.6f, 23, "Don't forget to let the ball bounce before you hit it.\nThere are no volleys allowed in table tennis!"),
                          new TipEntry(0.6f, 23, "Serves must bounce once on either side of the table and clear the net without touching it to be legal."),
                          new TipEntry(0.6f, 23, "Boost is not necessary to win! Real men don't need Boost. Real women don't either!"),
                          new TipEntry(0.5f, 23, "When your bat control mode is set to Absolute you can offset the bat's position so that your finger doesn't hide it."),
                          new TipEntry(0.5f, 23, "Achievements are awarded in Career Mode.\nThe Awards page lists which awards you have won."),
                          new TipEntry(0.5f, 23, "Control settings and skin selection are available in the Pause menu."),
                          new TipEntry(0.5f, 23, "Reputation (R) is earned in Career Mode.\nThe better you do in an event, the higher your Reputation!"),
                          new TipEntry(0.4f, 23, "The bat can be controlled with a Western or a Penhold grip.\nYou can change your grip in the Pause menu."),
                          new TipEntry(0.4f, 23, "At 10-10 you enter a tie-break.\nThe first person to lead by 2 clear points wins!"),
                          new TipEntry(0.4f, 23, "There are 3 sets of events - Club, National and International.\nEach contains 9 awesome events including fun mini games!"),
                          new TipEntry(0.4f, 23, "If you don't win gold in an event, you can enter it again to collect all its available Reputation."),
                          new TipEntry(0.4f, 23, "A let serve is when the net cord is struck during the service.\nNo points are awarded and the point is restarted."),
                          new TipEntry(0.4f, 23, "Arcade events don't count towards your Career Reputation or Awards - but they're still just as much fun.")
                      };

            // Concat yields basicTips and then the three extras lazily; ToArray copies them into a
            // new array at once, so allTips does not follow later writes into basicTips slots.
            this.allTips =
                this.basicTips.Concat(new[]
                               {
                                   new TipEntry(0.6f, 23, "Many great events are available in Career Mode including league and knockout tournaments, throwdowns and mini games!"),
                                   new TipEntry(0.6f, 23, "Try the training events and mini games in Career Mode\n - split and folded tables, skittles and even a little house!"),
                                   new TipEntry(0.6f, 23, "Mini games and training events test your skills as a table tennis player - try them in Career Mode.")
                               })
                       .ToArray();
        }

        // <instance methods>
        public TipEntry[] GetBasicTips()
        {
            // Returns the stored array itself, not a copy, so a caller that writes into a slot
            // changes what every later caller of this catalogue sees.
            return basicTips;
        }

        /// <summary>
        /// Shares its array the same way as GetBasicTips; writes into this array leave basicTips
        /// untouched, since the two arrays are distinct.
        /// </summary>
        public TipEntry[] GetAllTips()
        {
            return allTips;
        }
    }
}
