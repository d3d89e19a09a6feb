/*
 * Builds the same "{0} - {1}" text from the raw integers, with HB fixed at 100.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SPF : NPF
    {
        public SPF(int first, int second)
        {
            IB = EDG.CB("{0} - {1}", first, second);
            HB = 100;
        }
    }
}
