/*
 * Builds a computer opponent and tracks its difficulty as a level and a skill value. GB creates
 * the behaviour and brain and must run first, because HB and IB both end in ApplyDifficulty, which
 * writes to the brain field and would throw on a null reference before GB has set it. IB raises
 * level and skill one step, and HB falls back to a tier start. ApplyDifficulty then replaces the
 * brain's KC selector with one chosen by tier: below 4, 4 to 11, 12 to 19, 20 to 29, and 30 up.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;

    /// <summary>
    /// Opponent starting at skill 0.6, with slower growth and a level that HB can reset back to a
    /// tier start.
    /// </summary>
    public sealed class YKC : WKC
    {
        private TZC brain;
        /// <summary>
        /// Starts at 0 and is not reset by GB. It picks the tier in HB and ApplyDifficulty.
        /// </summary>
        private int level;
        /// <summary>
        /// Set to 0.6 by GB and by the lowest-tier reset, and feeds the KUC built in
        /// ApplyDifficulty.
        /// </summary>
        private float skill;

        public SFD GB()
        {
            UnityEngine.Vector3 defaultPosition = new UnityEngine.Vector3(0.3f, 0.3f, 0.3f);
            float defaultSpeed = 1f;
            float defaultAcceleration = 1f;
            float defaultMemory = 0f;
            float defaultControl = 1f;
            float defaultMental = 1f;
            float defaultCalmness = 1f;
            UFD behaviour = new UFD(defaultPosition, defaultSpeed, defaultAcceleration, defaultMemory, defaultControl, defaultMental, 1f, 1f, 0.3f, 0f, 1f, 0.1f, defaultCalmness);
            this.skill = 0.6f;
            // The first KC selector passes the skill as both KUC arguments, so both are 0.6 until
            // ApplyDifficulty first runs.
            this.brain = new TZC(behaviour, new LJC(), new OWB(), new SC<GUC>(new HUC()), new SC<MUC>(new BVC()), new SC<WWB>(new EUC()), new SC<VHB>(new KUC(this.skill, this.skill)), null, null, null);
            this.brain.MC = new Vector3(-2f, 3.5f, 5.5f);
            return new SFD(new HWB("Good Guy", 0, 4, 1f, 1f, "He's a good guy", this.brain));
        }

        /// <summary>
        /// Drops the level back to the start of its tier. Example: level 15 becomes 12 with skill
        /// 1. From 20 upward the level is reset but skill is kept.
        /// </summary>
        public void HB()
        {
            // The brain is not changed here. The reset only takes effect through the
            // ApplyDifficulty call at the end.
            if (this.level < 4)
            {
                this.level = 0;
                this.skill = 0.6f;
            }
            else
            {
                if (this.level < 12)
                {
                    this.level = 4;
                    this.skill = 0.84f;
                }
                else
                {
                    if (this.level < 20)
                    {
                        this.level = 12;
                        this.skill = 1f;
                    }
                    else if (this.level < 30)
                    {
                        this.level = 20;
                    }
                    else
                    {
                        // 30 and above resets to the start of its tier.
                        this.level = 30;
                    }
                }
            }
            this.ApplyDifficulty();
        }

        /// <summary>
        /// Example: level 3 with skill 0.66 becomes level 4 with skill 0.68, and ApplyDifficulty
        /// then switches to the tier that adds two QKC entries.
        /// </summary>
        public void IB()
        {
            this.level++;
            // Skill rises by 0.02 per level and is capped at 1.
            this.skill = GK.CB(this.skill + 0.02f, 1f);
            this.ApplyDifficulty();
        }

        private void ApplyDifficulty()
        {
            // Example: skill 0.6 gives 0.36, so this KUC gets a second argument lower than its
            // first.
            float throwingSpeed = this.skill * 0.6f;
            KUC easy = new KUC(this.skill, throwingSpeed);
            if (this.level < 4)
            {
                this.brain.KC = new SC<VHB>(easy);
            }
            else
            {
                if (this.level < 12)
                {
                    // The KUC entry carries 12, against 10 for each QKC, one left and one right.
                    this.brain.KC = new SC<VHB>(DZC.DB(easy, 12), new NC<VHB>[] { DZC.DB(new QKC(0.6f, 0.5f, HYC.Left), 10), DZC.DB(new QKC(0.4f, 0.5f, HYC.Right), 10) });
                }
                else
                {
                    if (this.level < 20)
                    {
                        this.brain.KC = new SC<VHB>(DZC.DB(easy, 12), new NC<VHB>[] { DZC.DB(new QKC(0.7f, 0.6f, HYC.Left), 10), DZC.DB(new QKC(0.4f, 0.6f, HYC.Right), 10) });
                    }
                    else
                    {
                        // From 20 the four QKC entries carry 5 each, 20 in total against 12 for
                        // the KUC.
                        if (this.level < 30)
                        {
                            this.brain.KC = new SC<VHB>(DZC.DB(easy, 12), new NC<VHB>[] { DZC.DB(new QKC(0.7f, 0.6f, HYC.Left), 5), DZC.DB(new QKC(0.8f, 0.8f, HYC.Left), 5), DZC.DB(new QKC(0.4f, 0.6f, HYC.Right), 5), DZC.DB(new QKC(0.6f, 0.7f, HYC.Right), 5) });
                        }
                        else
                        {
                            // From level 30 the weights total 11 against 12 for the plain shot,
                            // with stronger left spin.
                            this.brain.KC = new SC<VHB>(DZC.DB(easy, 12), new NC<VHB>[] { DZC.DB(new QKC(0.7f, 0.7f, HYC.Left), 5), DZC.DB(new QKC(1f, 0.8f, HYC.Left), 2), DZC.DB(new QKC(0.5f, 0.8f, HYC.Right), 3), DZC.DB(new QKC(0.6f, 0.7f, HYC.Right), 1) });
                        }
                    }
                }
            }
        }
    }
}
