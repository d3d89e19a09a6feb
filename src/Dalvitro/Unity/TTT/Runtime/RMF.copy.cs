namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class RMF : WRE {
        public RMF() {
        }

        public PKF AB { get { return new PKF("Wiff Waff fires balls, you hit as many zones as you can. Easy!"); } }
        /// <summary>
        /// The tips wrap their text in escaped double quotes, so the quote marks are part of the
        /// text itself.
        /// </summary>
        public PKF BB { get { return new PKF("\"Vary your shots to hit all the zones.\""); } }
        public PKF CB { get { return new PKF("The targets are smaller and the balls will be faster."); } }
        public PKF DB { get { return new PKF("\"Consistency is the key to success!\""); } }
        public PKF EB { get { return new PKF("Master ball control by hitting targets on a folded table."); } }
        public PKF FB { get { return new PKF("\"Focus on multipliers to achieve a high score.\""); } }
        public PKF GB { get { return new PKF("Half Table just got harder - the rings won't hang around!"); } }
        public PKF HB { get { return new PKF("\"Yes, this is tough! Go for multipliers, not the most valuable targets.\""); } }
        /// <summary>
        /// IB is a heading that sits between the half table pairs and the little house pairs; it is
        /// not part of either.
        /// </summary>
        public PKF IB { get { return new PKF("how to play"); } }
        /// <summary>
        /// The 90 seconds in JB, NB and RB is written into the text itself, so the text does not
        /// follow any other timer value.
        /// </summary>
        public PKF JB { get { return new PKF("Serve as many balls into the house as you can in 90 seconds."); } }
        public PKF KB { get { return new PKF("\"You need to spin the ball in - remember that Advanced Serve!\""); } }
        public PKF LB { get { return new PKF("Serve into the houses quickly to earn back the time you need."); } }
        public PKF MB { get { return new PKF("\"Time is of the essence so you've got to be quick!\""); } }
        public PKF NB { get { return new PKF("Rallying! Make as many successful returns as you can in 90 seconds."); } }
        public PKF OB { get { return new PKF("\"Stamina and concentration are key here.\""); } }
        public PKF PB { get { return new PKF("Rallying against a mean opponent. Is there enough time?"); } }
        public PKF QB { get { return new PKF("\"Win time bonuses by getting the ball past him. But not too many!\""); } }
        public PKF RB { get { return new PKF("Knock down as many skittles as you can in 90 seconds."); } }
        public PKF SB { get { return new PKF("\"Draw straight lines from the ball to the skittle.\""); } }
        public PKF TB { get { return new PKF("Wiff Waff's been turned up to 11 in a tougher skittles challenge."); } }
        public PKF UB { get { return new PKF("\"Long, fast strokes give the ball more power.\""); } }
        public PKF VB { get { return new PKF("Rally on tiny tables! Can you hold on to that gold medal?"); } }
        public PKF WB { get { return new PKF("\"Relax, breathe and concentrate.\""); } }
        public PKF XB { get { return new PKF("Rally on tiny tables against an opponent with mean spin!"); } }
        public PKF YB { get { return new PKF("\"This one seems impossible. It's not. Build up that multiplier!\""); } }
        /// <summary>
        /// ZB has the same text as LB in the reward breakdown labels.
        /// </summary>
        public PKF ZB { get { return new PKF("Wiff Waff says:"); } }
    
    }
}
