/*
 * Takes IB from source.MB.IB and fixes HB at 40.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OPF : NPF
    {
        public OPF(HRF source)
        {
            IB = source.MB.IB;
            HB = 40;
        }
    }
}
