namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Used inside the tournament directory, this component
    /// controls the behaviour of the match this collection
    /// represents.
    /// </summary>
    public sealed class YHD : VHD
    {
        #region constructors

        public YHD()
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
            // The umpire tells the player to serve, waits on two events, then moves on to the
            // serve state.
            this.UE(YB).EB(QD).BB(PD).DB<JID>(GD);
            this.UE(GD).EB(RD).CB<UID>(WB).GB(TB);
            // The verdict branches to rallying, point over, or a let. TB appears twice, once for
            // each of two separate conditions.
            this.UE(WB).BB<YID>(ZB).FB<WID>(TB).FB<ZID>(NB).FB<BJD>(TB);
            this.UE(ZB).EB(CC);
            this.UE(TB).EB(MD).CB<LID>(YB).FB<HID>(HD);
            // After a let the umpire goes back to calling the serve, and the point is never
            // counted as over.
            this.UE(NB).EB(MD).DB<LID>(YB);
            this.UE(HD).EB(DC);
        }

        #endregion
    }

}
