/*
 * Takes IB from source.CB.IB and fixes HB at 80.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class QPF : NPF
    {
        public QPF(HRF source)
        {
            IB = source.CB.IB;
            HB = 80;
        }
    }
}
