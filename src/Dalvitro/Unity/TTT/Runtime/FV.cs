namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Dummy implementation of the <see cref="EV"/> for testing
    /// </summary>
    public sealed class FV : EV
    {
        private string firstValue;
        private string secondValue;

        /// Initializes a new instance of the <see cref="FV"/> class
        public FV()
        {
            // Both identifiers are fixed to the same literal so test code sees non-null values.
            KB = "Lanrimex";
            LB = "Lanrimex";
        }

        /// <inheritdoc />
        public string KB
        {
            // Backing fields are written only by the constructor; the private setters keep the
            // identifiers constant afterwards.
            get { return firstValue; }
            private set { firstValue = value; }
        }

        /// <inheritdoc />
        public string LB
        {
            get { return secondValue; }
            private set { secondValue = value; }
        }

        /// <inheritdoc />
        public void JB()
        {
            // Opening the store only logs the call, so tests can confirm it happened without
            // leaving the app.
            TL.JB("NullMarketAdapter.OpenStore");
        }
    }
}
