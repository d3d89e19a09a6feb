namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Used inside the tournament directory, this component
    /// controls the behaviour of the match this collection
    /// represents.
    /// </summary>
    public sealed class CID : ZDC
    {
        #region constructors

        public CID()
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
            // The player's move goes into the same VB path the opponent uses, with an XID
            // condition rather than YID.
            this.UE(PB).BB<XID>(VB).FB<BJD>(TB);
            this.UE(VB).EB(KB).BB(GB).CB<UID>(WB).FB<BJD>(TB);
            this.UE(WB).BB<XID>(XB).FB<BJD>(TB);
            // After a point, serve goes either to the player (QB) or to the opponent (OB).
            this.UE(TB).EB(JB).CB<LID>(QB).FB<HID>(OB);
            this.UE(XB).EB(CC);
            this.UE(QB).EB(EC);
            this.UE(OB).EB(DC);
        }
        #endregion
    }

}
