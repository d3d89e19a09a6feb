/*
 * Wraps a record and a kind and fixes two values at construction: the progress fraction FB and the
 * style EB. FB comes from passing the record's RB, with bounds chosen by the record's MB and this
 * kind, to HVB.AB; the bounds are the LC values of the first entries from RZB.YB() and RZB.XB().
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class FXE
    {
        private readonly UW record;
        private readonly SZB kind;

        public FXE(UW record, SZB kind, GZE styles)
        {
            this.record = record;
            this.kind = kind;
            this.FB = this.ComputeProgress();
            this.EB = this.PickStyle(styles);
        }

        /// <summary>
        /// Kind BB selects styles.AB; every other kind selects styles.BB.
        /// </summary>
        private GEF PickStyle(GZE styles) => 
            ((this.kind != SZB.BB) ? styles.BB : styles.AB);

        private float ComputeProgress()
        {
            int lower;
            int upper;
            switch (this.record.MB)
            {
                case SZB.AB:
                    lower = 0;
                    upper = (this.kind != SZB.BB) ? RZB.XB()[0].LC : RZB.YB()[0].LC;
                    return HVB.AB((int) this.record.RB, lower, upper);

                case SZB.BB:
                    lower = RZB.YB()[0].LC;
                    upper = RZB.XB()[0].LC;
                    return HVB.AB((int) this.record.RB, lower, upper);
            }
            // Any record whose MB is neither AB nor BB reports a progress of 0.
            return 0f;
        }

        public GEF EB { get; private set; }

        public float FB { get; private set; }
    }
}
