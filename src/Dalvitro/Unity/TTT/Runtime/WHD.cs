namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Used inside the tournament directory, this component
    /// controls the behaviour of the match this collection
    /// represents.
    /// </summary>
    public sealed class WHD : VHD
    {
        #region constructors

        public WHD()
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
            // While waiting on the opponent's return, the only exits are to waiting for the ball
            // to cross the net or straight to the point being over.
            this.UE(PB).BB<VID>(DD).FB<BJD>(TB);
            // TB sits at the end as the fallback target, reached when neither the BD nor the AD
            // branch is taken.
            this.UE(DD).EB(KD).BB(OD).CB<SID>(BD).FB<XID>(AD).GB(TB);
            this.UE(BD).BB<XID>(AD).CB<BJD>(TB);
            this.UE(AD).EB(LD).CB<UID>(PB).GB(TB);
            // Once a point is over, it leads either to the own serve (QB) or to the opponent
            // serving (HD). The LID/HID split decides which.
            this.UE(TB).EB(SD).BB(MD).CB<LID>(QB).FB<HID>(HD);
            this.UE(QB).EB(EC);
            this.UE(HD).EB(DC);
        }

        #endregion
    }
}
