namespace A
{
    /// <summary>
    /// Mutable holder of an active flag and a 16-bit value shared between handlers.
    /// </summary>
    public sealed class KIE
    {
        private bool active;
        private ushort value;
        public KIE()
        {
        }
        public bool CB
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
        public ushort DB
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
