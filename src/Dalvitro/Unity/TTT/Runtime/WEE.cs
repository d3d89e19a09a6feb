/*
 * Turns six parameterless calls into messages, each wrapping a distinct XEE value in a new BFE and
 * posting it on the OCB bus given at construction.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using Dalvitro.Unity.TTT;

    public sealed class WEE : EN
    {
        readonly OCB bus;

        public WEE(RC owner, OCB bus) : base(owner) => this.bus = bus;

        public void RU() => Send(XEE.AB);

        public void SU() => Send(XEE.BB);

        public void TU() => Send(XEE.CB);

        public void UU() => Send(XEE.DB);

        public void VU() => Send(XEE.EB);

        public void WU() => Send(XEE.FB);
        
        void Send(XEE kind) => bus.OC(new BFE(kind));
    }
}
