/*
 * Message with type code 40 that carries one bool; it is built either from a value or from
 * received bytes handed to the base class.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class OJE : QGE
    {
        private bool value;

        public OJE(bool value)
        {
            this.SetValue(value);
        }

        public OJE(byte[] data) : base(data)
        {
        }

        public override byte RD
        {
            get
            {
                return 40;
            }
        }

        public bool get_JF()
        {
            return this.value;
        }

        /// <summary>
        /// HE reads with DB and IE writes with CB; both handle exactly one bool, so they must
        /// change together.
        /// </summary>
        protected override void HE(NLE reader)
        {
            this.SetValue(reader.DB());
        }

        protected override void IE(KME writer)
        {
            writer.CB(this.get_JF());
        }

        private void SetValue(bool newValue)
        {
            this.value = newValue;
        }
    }
}
