namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Factory with one method per power-up type; every call makes a new instance sharing the
    /// stored context.
    /// </summary>
    public sealed class FBE : EN
    {
        private readonly RC context;

        public FBE(RC context) : base(context)
        {
            this.context = context;
        }

        public SAE YQ() => new UAE(context);

        public SAE ZQ() => new VAE(context);

        public SAE AR() => new WAE(context);

        public SAE BR() => new XAE(context);

        public SAE CR() => new YAE(context);

        public SAE DR() => new ZAE(context);

        public SAE ER() => new ABE(context);

        public SAE FR() => new BBE(context);

        public SAE GR() => new CBE(context);

        public SAE HR() => new DBE(context);

        public SAE IR() => new EBE(context);
    }
}
