/*
 * A DYC whose BB returns a new NAD on every call.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LAD : DYC
    {
        public LAD()
        {
        }

        public HYC BB()
        {
            return new NAD();
        }
    }
}
