namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Used inside the tournament directory, this component
    /// controls the behaviour of the match this collection
    /// represents.
    /// </summary>
    public sealed class DID : ZDC
    {
        #region constructors

        public DID()
            :
            base()
        {
        }

        #endregion

        #region methods

        /// <summary>
        /// Connection between behaviour end states.
        /// </summary>
        public override void GE()
        {
            // Two verdict paths run in sequence: SB waits on MB and then leads to the same RB
            // verdict state.
            this.UE(YB).EB(LB).BB(HB).CB<ZYC>(SB).CB<UID>(RB).GB(TB);
            this.UE(SB).EB(MB).CB<UID>(RB).GB(TB);
            this.UE(RB).EB(IB).CB<YID>(ZB).FB<WID>(TB).FB<ZID>(NB).FB<BJD>(TB);
            this.UE(ZB).EB(CC);
            // Here the event argument is the EB member itself, not one of the shared cached
            // events.
            this.UE(TB).EB(this.EB).CB<LID>(YB).FB<HID>(BC);
            // A let always goes back to calling the serve, with no wait on an event.
            this.UE(NB).DB<LID>(YB);
            this.UE(BC).EB(DC);
        }
        #endregion
    }

}
