/*
 * Exposes two JWF properties, each built afresh on every read, from NGC.ZC and NGC.AD.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class EYF : UAF
    {
        public EYF()
        {
        }

        public JWF AB => new JWF(NGC.ZC);

        public JWF BB => new JWF(NGC.AD);
    }
}
