/*
 * Factory that hands out target objects as SAQ values. Each method builds a new instance on every
 * call, and all of them share the RC context kept from the constructor.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class FBE : EN
    {
        /// <summary>
        /// Kept separately so that every factory method passes the same context to its target.
        /// </summary>
        private readonly RC context;

        public FBE(RC context) : base(context)
        {
            this.context = context;
        }

        public SAQ YQ() => new UAE(context);

        public SAQ ZQ() => new VAE(context);

        public SAQ AR() => new WAE(context);

        public SAQ BR() => new XAE(context);

        public SAQ CR() => new YAE(context);

        public SAQ DR() => new ZAE(context);

        public SAQ ER() => new ABE(context);

        public SAQ FR() => new BBE(context);

        public SAQ GR() => new CBE(context);

        public SAQ HR() => new DBE(context);

        public SAQ IR() => new EBE(context);
    }
}
