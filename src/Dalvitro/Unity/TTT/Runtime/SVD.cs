/*
 * Carries one FYB.ZXB value, set in the constructor and exposed read-only as IC.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SVD : CD
    {
        private FYB.ZXB payload;
        public SVD(FYB.ZXB value)
        {
            IC = value;
        }        
        public FYB.ZXB IC
        {
            get { return payload; }
            private set { payload = value; }
        }        
    }
}
