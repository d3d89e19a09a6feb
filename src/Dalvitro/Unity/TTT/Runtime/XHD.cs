namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Used inside the tournament directory, this component
    /// controls the behaviour of the match this collection
    /// represents.
    /// </summary>
    public sealed class XHD : VHD
    {
        #region constructors

        public XHD()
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
            // The opponent's serve chains three events before branching to DD, or else to the
            // point being over.
            this.UE(OB).EB(SD).BB(MD).BB(ND).CB<VID>(DD).FB<WID>(TB);
            this.UE(DD).EB(KD).EB(JD).CB<SID>(BD).GB(TB);
            // Three outcomes end at the same states: a let goes to NB, and two separate conditions
            // both end the point at TB.
            this.UE(BD).BB<YID>(AD).FB<ZID>(NB).FB<HYB>(TB).FB<BJD>(TB);
            this.UE(AD).EB(LD).CB<UID>(WB).GB(TB);

            // After a let, the serve goes back to the opponent.
            this.UE(NB).EB(ID).DB<HID>(OB);
            this.UE(WB).BB<XID>(XB).FB<BJD>(TB);
            // Unlike the connected version, only MD is awaited here before the next server is
            // chosen.
            this.UE(TB).EB(MD).CB<LID>(QB).FB<HID>(OB);
            this.UE(QB).EB(EC);
            this.UE(XB).EB(CC);

        }

        #endregion
    }
}
