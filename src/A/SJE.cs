/*
 * Message with type code 36 and no fields, built either empty or from received bytes.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class SJE : QGE
    {
        public SJE()
        {
        }

        public SJE(byte[] data) : base(data)
        {
        }

        public override byte RD
        {
            get
            {
                return 36;
            }
        }
    }
}
