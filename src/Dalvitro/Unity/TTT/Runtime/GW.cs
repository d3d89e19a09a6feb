/*
 * Eight parameterless actions, EB through LB, none of which returns a value.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public interface GW {
        void EB();
        void FB();
        void GB();
        void HB();
        void IB();
        void JB();
        void KB();
        void LB();
    }
}
