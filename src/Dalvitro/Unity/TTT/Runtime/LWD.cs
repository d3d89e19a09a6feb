/*
 * Carries one FYC value, set in the constructor and exposed read-only as JC.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LWD : CD
    {
        private FYC payload;
        public LWD(FYC value)
        {
            JC = value;
        }        
        public FYC JC
        {
            get { return payload; }
            private set { payload = value; }
        }        
    }
}
