namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Represents a service to a <see cref="UE"/> to count a number.
    /// </summary>
    public sealed class TKE : YIE
    {
        private readonly UEB _service;
        /// <summary>
        /// Initializes a new instance of the <see cref="TKE"/> class.
        /// </summary>
        /// <param name="host">The host to the service.</param>
        /// <param name="valueProvider">The counter value provider.</param>
        public TKE(FIB host, KFB valueProvider)
            : base(valueProvider)
        {
            _service = new UEB(host);
        }
        /// <inheritdoc />
        protected override void XB(ushort value)
        {
            bool accepted;
            ushort? counted;
            // The service returns both whether the value was accepted and the counted value; both
            // are stored each call.
            _service.DB(BB.KB, QB, value, out accepted, out counted);
            UB = counted;
            VB = accepted;
        }
    }
}
