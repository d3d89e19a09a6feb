namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Used inside the tournament directory, this component
    /// controls the behaviour of the match this collection
    /// represents.
    /// </summary>
    public sealed class ZHD : VHD
    {
        #region constructors

        public ZHD()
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
            // Before the match starts, the first server is chosen through the same LID/HID split
            // used after each point.
            this.UE(UB).EB(SD).BB(ND).CB<LID>(QB).FB<HID>(OB);
            this.UE(QB).EB(EC);
            // The opponent's serve state only waits on DC; its rally is not wired here.
            this.UE(OB).EB(DC);
        }

        #endregion
    }
}
