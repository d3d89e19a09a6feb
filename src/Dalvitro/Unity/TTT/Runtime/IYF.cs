namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Five getters, each building a new JWF from its own NGC entry on every read.
    /// </summary>
    public sealed class IYF : YZE
    {
        public IYF()
        {
        }

        public JWF AB => new JWF(NGC.BV);

        public JWF BB => new JWF(NGC.UD);

        public JWF CB => new JWF(NGC.VD);

        public JWF DB => new JWF(NGC.WD);

        public JWF EB => new JWF(NGC.XD);
    }
}
