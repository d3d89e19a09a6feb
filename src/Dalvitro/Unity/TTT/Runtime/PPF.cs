/*
 * Takes IB from source.BB.IB and fixes HB at 90.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PPF : NPF
    {
        public PPF(HRF source)
        {
            IB = source.BB.IB;
            HB = 90;
        }
    }
}
