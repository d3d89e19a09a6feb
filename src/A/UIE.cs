namespace A
{
    /// <summary>
    /// Plain holder of two flags and a 16-bit value with no checks on set.
    /// </summary>
    public sealed class UIE
    {
        private bool firstFlag;
        private ushort value;
        private bool secondFlag;
        public UIE()
        {
        }
        public bool DB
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
        public ushort EB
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
        public bool FB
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
