namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Represents a game session data handler who takes care of output and ending state
    /// of a session based on set rules.
    /// </summary>
    public sealed class XKE : WKE
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XKE"/> class.
        /// </summary>
        /// <param name="updater">The game session data updater.</param>
        /// <param name="endingService">The service handling the ending state of a game session.</param>
        public XKE(ROE updater, SPE endingService)
            : base(updater, endingService)
        {
        }
        /// <inheritdoc />
        public override void FB(OSE state)
        {
            // Every state is passed to the updater first, even one that is not newer.
            BB.TB(state);
            // Only a strictly higher number is applied, so duplicates and older states are dropped
            // after the first step.
            var isNewer = state.FG > AB.EB;
            if (!isNewer)
            {
                return;
            }
            BB.OB(state);
            AB.EB = state.FG;
            // The newest number is stored before the updater's follow-up steps.
            AB.FB = false;
            BB.LB();
            BB.QB();
        }
        /// <inheritdoc />
        protected override void DB()
        {
            // Resetting to 0 lets the next session's first state count as newer.
            AB.EB = 0;
            LB();
        }
        /// <inheritdoc />
        public override void HB()
        {
            BB.RB();
        }
    }
}
