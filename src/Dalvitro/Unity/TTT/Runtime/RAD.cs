/*
 * Tracks a level DB: GB adds a fixed increment derived from the rate, FB rescales it from a
 * quarter of its value, and HB takes off 30% of what GB added since the last HB.
 */
#region


#endregion

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RAD : QAD
    {
        private readonly float increment;
        private float accumulated;

        public RAD(float rate)
        {
            increment = GK.WB(rate, 0.01f, 0.005f);
        }

        public float DB { get; private set; }

        public float EB
        {
            get
            {
                return GK.EB(1f - DB, 0.01f, 1f);
            }
        }

        public void FB()
        {
            DB = GK.FB(DB * 0.25f, 0f);
        }

        public void GB()
        {
            DB = GK.CB(DB + increment, 1f);
            accumulated += increment;
        }

        public void HB()
        {
            DB = GK.FB(DB - accumulated * 0.3f, 0f);
            // After three GB calls of 0.01, the next HB subtracts 0.009; a repeated HB subtracts
            // nothing.
            accumulated = 0f;
        }
    }
}
