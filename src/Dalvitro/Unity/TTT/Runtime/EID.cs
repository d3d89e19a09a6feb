namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Used inside the tournament directory, this component
    /// controls the behaviour of the match this collection
    /// represents.
    /// </summary>
    public sealed class EID : ZDC
    {
        #region constructors

        public EID()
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
            // The match start leads straight to choosing the first server, with no event to wait
            // on.
            this.UE(UB).DB<LID>(QB).FB<HID>(OB);
            this.UE(QB).EB(EC);
            this.UE(OB).EB(DC);
        }
        #endregion
    }

}
