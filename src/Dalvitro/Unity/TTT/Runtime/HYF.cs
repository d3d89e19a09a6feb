/*
 * Offers four JWF properties, three from NGC members and CB from an [RZE]-marked literal; each
 * read builds a new JWF.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class HYF : XZE
    {
        public HYF()
        {
        }

        public JWF AB => new JWF(NGC.AM);

        public JWF BB => new JWF(NGC.SD);

        /// <summary>
        /// The literal holds one {0} placeholder, mirroring NYF.AB's "+ {0}s" with a leading minus.
        /// </summary>
        [RZE]
        public JWF CB => new JWF("- {0}s");

        public JWF DB => new JWF(NGC.TD);
    }
}
