/*
 * Packages a stat into a read-only record through six static factories, each fixing a display
 * label, a target amount and a low-is-achieved flag for one stat type. Every factory funnels into
 * Create, which reads the remaining values straight off the stat, so the record reflects the stat
 * only as it was at build time.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class PKC
    {
        /// <summary>
        /// RB holds the negation of stat.NC(); TB defaults to zero, and only LB passes a nonzero
        /// value.
        /// </summary>
        private static PKC Create(LBC stat, string itemLabel, int amount, bool achievedIfItemLow, float badgeProgress = 0f)
        {
            PKC item = new PKC {
                QB = MDD.FC(stat.MC),
                RB = !stat.NC(),
                SB = stat,
                UB = stat.RC,
                TB = badgeProgress,
                VB = itemLabel,
                WB = amount,
                XB = stat.OC,
                YB = achievedIfItemLow
            };
            return item;
        }

        public static PKC KB(NBC stat)
        {
            // Target amount 0x22, that is 34.
            return Create(stat, "zones hit", 0x22, false, 0f);
        }

        public static PKC LB(HFC stat)
        {
            return Create(stat, "score", 0, false, 0.9f);
        }

        public static PKC MB(PDC bonus)
        {
            return Create(bonus, "houses  hit", 70, false, 0f);
        }

        public static PKC NB(DLC stat)
        {
            return Create(stat, "returns", 0x10, false, 0f);
        }

        public static PKC OB(TIC stat)
        {
            return Create(stat, "skittles", 20, false, 0f);
        }

        public static PKC PB(ILC stat)
        {
            // The only factory that sets YB to true.
            return Create(stat, "faults", 0, true, 0f);
        }

        public MDD QB { get; private set; }

        public bool RB { get; private set; }

        public KBC SB { get; private set; }

        public float TB { get; private set; }

        public Action UB { get; private set; }

        public string VB { get; private set; }

        public int WB { get; private set; }

        public int XB { get; private set; }

        public bool YB { get; private set; }
    }
}
