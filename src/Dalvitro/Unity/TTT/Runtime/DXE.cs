/*
 * Builds an SWE result whose rows compare a new number with an optional earlier rating and also
 * show the current rating. Both public constructors pass a row count (3 or 4) into one private
 * constructor, which fills the rows after the base has stored rewards and localization.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DXE : SWE
    {
        public DXE(int number, int? oldRating, int rating, int[] reward, MXC obtainedResource, bool emojiReward, int rewardCount, TXE local) : this(3, number, oldRating, rating, reward, obtainedResource, emojiReward, rewardCount, local) { }

        /// <summary>
        /// Row 3 exists only in this four-row form, and it is filled after the private constructor
        /// returns.
        /// </summary>
        public DXE(int number, int? oldRating, int rating, int extraValue, int[] reward, MXC obtainedResource, bool emojiReward, int rewardCount, TXE local) : this(4, number, oldRating, rating, reward, obtainedResource, emojiReward, rewardCount, local) { WB[3].FB = local.QB.IB; WB[3].GB = XJ.BB("{0}", extraValue); }

        private DXE(int count, int number, int? oldRating, int rating, Int32[] reward, MXC obtainedResource, Boolean emojiReward, Int32 rewardCount, TXE lang)
            : base(reward, obtainedResource, emojiReward, rewardCount, lang)
        {
            VB = 95;
            WB = UIC.DB(count);

            // True when there is no old rating or the number is lower: 5 against 7 gives true, 7
            // against 7 gives false.
            QB = !oldRating.HasValue || number < oldRating.Value;

            if (QB)
            {
                WB[0].FB = lang.HB.IB;
                WB[1].FB = lang.MB.IB;
            }
            else
            {
                WB[0].FB = lang.EB.IB;
                WB[1].FB = lang.KB.IB;
                VB = 68f;
            }

            WB[0].GB = XJ.BB("{0}", number);
            WB[1].GB = !oldRating.HasValue ? "-" : XJ.BB("{0}", oldRating);
            WB[2].FB = lang.GB.IB;
            WB[2].GB = XJ.BB("{0}", rating);
        }
    }
}
