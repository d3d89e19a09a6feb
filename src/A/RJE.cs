/*
 * Message with type code 39 that carries one string and sets GE to 100; it is built from text or
 * from received bytes.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class RJE : QGE
    {
        private string text;

        public RJE(string text)
        {
            this.SetText(text);
        }

        public RJE(byte[] data) : base(data)
        {
        }

        public override byte RD
        {
            get
            {
                return 39;
            }
        }

        public string get_KF()
        {
            return this.text;
        }

        protected override int? GE
        {
            get
            {
                return 100;
            }
        }

        /// <summary>
        /// Reads the text with LB, and IE writes it back with CB; the reader and writer calls must
        /// stay paired for the message to round-trip.
        /// </summary>
        protected override void HE(NLE reader)
        {
            this.SetText(reader.LB());
        }

        protected override void IE(KME writer)
        {
            writer.CB(this.get_KF());
        }

        private void SetText(string newText)
        {
            this.text = newText;
        }
    }
}
