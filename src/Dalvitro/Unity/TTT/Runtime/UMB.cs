/*
 * Holds SMB tips from one of two ZMB sources and returns a YMB through the chosen tip's GB. DB
 * walks the tips in order from a position stored in JPB.RB.XB; EB makes a random pick filtered by
 * FB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using global::System.Linq;
    using UnityEngine;

    public sealed class UMB
    {
        private readonly SMB[] tips;

        private UMB(SMB[] tips)
        {
            this.tips = tips;
        }

        public static UMB BB()
        {
            ZMB source = new ZMB();
            return new UMB(source.CB());
        }

        public static UMB CB()
        {
            ZMB source = new ZMB();
            return new UMB(source.DB());
        }

        // <instance methods>
        public YMB DB()
        {
            SMB tip;
            int index = JPB.RB.XB;
            int attempts = 0;
            int reset;
            int next;
            YOB state;
            do
            {
                // The position always advances before a tip is read and wraps to 0 at the last
                // slot. With five tips, stored positions 2, 3 and 4 lead to 3, 4 and 0. An empty
                // array still reads tips[0] and throws.
                if (index >= tips.Length - 1)
                {
                    JPB.RB.XB = reset = 0;
                    index = reset;
                }
                else
                {
                    state = JPB.RB;
                    state.XB = next = state.XB + 1;
                    index = next;
                }

                tip = this.tips[index];

                if (tip.EB)
                {
                    break;
                }
            }
            while (attempts++ < 100);

            // After at most 101 tries with no tip whose EB is true, the last tip examined is
            // returned anyway.
            return tip.GB();
        }

        public YMB EB()
        {
            SMB tip;
            // Only tips with EB set and FB at or above this threshold remain candidates. With a
            // threshold of 0.7, a tip with FB 0.9 stays and one with FB 0.5 drops. When DZC.AB
            // gives null, tips[0] is used even if its EB is false.
            float threshold = UnityEngine.Random.Range(0.0f, 1.0f);

            tip = DZC.AB(tips.Where(candidate => (candidate.EB) && candidate.FB >= threshold).ToArray());

            if (tip != null)
            {
                return tip.GB();
            }

            return tips[0].GB();
        }
    }
}
