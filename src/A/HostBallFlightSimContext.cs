namespace A
{
    /// <summary>
    /// Shared, mutable state of the host flight-sim states: a collecting flag and the hit count.
    /// </summary>
    public sealed class HostBallFlightSimContext
    {
        private bool active;
        private ushort value;
        public HostBallFlightSimContext()
        {
        }
        public bool CollectingData
        {
            get
            {
                return active;
            }
            set
            {
                active = value;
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
    }
}
