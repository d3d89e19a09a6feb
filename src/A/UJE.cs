/*
 * Empty message with type code 34; YJE passes one into its handshake wait.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class UJE : KEE
    {
        public override byte RD
        {
            get
            {
                return 34;
            }
        }
    }
}
