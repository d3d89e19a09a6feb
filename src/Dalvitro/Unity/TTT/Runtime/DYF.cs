/*
 * Provides seven JWF properties, AB through GB, that map in order onto NGC.BD through NGC.HD,
 * constructing a new JWF on each read with no cached instance.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DYF : WZE
    {
        public DYF()
        {
        }

        public JWF AB => new JWF(NGC.BD);

        public JWF BB => new JWF(NGC.CD);

        public JWF CB => new JWF(NGC.DD);

        public JWF DB => new JWF(NGC.ED);

        public JWF EB => new JWF(NGC.FD);

        public JWF FB => new JWF(NGC.GD);

        public JWF GB => new JWF(NGC.HD);
    }
}
