namespace A
{
    /// <summary>
    /// Shared state of the guest flight-sim states: two flags and the hit count, with no checks on set.
    /// </summary>
    public sealed class GuestBallFlightSimContext
    {
        private bool firstFlag;
        private ushort value;
        private bool secondFlag;
        public GuestBallFlightSimContext()
        {
        }
        public bool CollectingData
        {
            get
            {
                return firstFlag;
            }
            set
            {
                firstFlag = value;
            }
        }
        public ushort HitCount
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }
        public bool TreatUpdatesFromHostAsAbsolute
        {
            get
            {
                return secondFlag;
            }
            set
            {
                secondFlag = value;
            }
        }
    }
}
