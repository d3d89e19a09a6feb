namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Used inside the tournament directory, this component
    /// controls the behaviour of the match this collection
    /// represents.
    /// </summary>
    public sealed class BID : ZDC
    {
        #region constructors

        public BID()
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
            // The opponent's turn either goes into VB or ends the point.
            this.UE(OB).BB<YID>(VB).FB<BJD>(TB);
            // VB waits on two events before handing over to the umpire's verdict, and the point
            // can end at any stage.
            this.UE(VB).EB(KB).BB(GB).CB<UID>(WB).FB<BJD>(TB);
            this.UE(WB).BB<XID>(XB).FB<BJD>(TB);
            this.UE(TB).EB(JB).CB<LID>(QB).FB<HID>(OB);
            this.UE(QB).EB(EC);
            this.UE(XB).EB(CC);
        }
        #endregion
    }
}
