using Dalvitro.Unity.TTT.DTO;
namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// Pooled pair of text materials plus a texture, returned and reset as one unit.
    /// </summary>
    public sealed class VYB : WD<VYB>
    {
        private readonly EN state;
        public VYB(XD primary, XD secondary, NN texture)
        {
            MC = primary;
            LC = secondary;
            NC = texture;
            state = new EN();
        }

        public XD LC { get; private set; }

        public XD MC { get; private set; }

        public NN NC { get; private set; }

        public bool PB => state.EB;

        public bool QB => !PB;

        /// <summary>
        /// Marks the pair released and releases all three parts.
        /// </summary>
        public void SB()
        {
            state.FB();
            MC.SB();
            NC.SB();
            LC.SB();
        }

        /// <summary>
        /// Resets state and all three parts, then returns itself so calls can be chained.
        /// </summary>
        public VYB RB()
        {
            state.GB();
            MC.RB();
            NC.RB();
            LC.RB();
            return this;
        }
    }
}
