namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// One translated text, as the translation tables hand it out.
    /// </summary>
    public sealed class JWF
    {
        public JWF(string text)
        {
            IB = text;
        }

        public int? HB { get; private set; }

        public string IB { get; private set; }

        public JWF LB(params object[] args)
        {
            return new JWF(string.Format(IB, args));
        }

        public override string ToString()
        {
            return IB;
        }
    }
}
