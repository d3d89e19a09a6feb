/*
 * Derives two parallel sets of values from two YW entries. Each side gets the same kinds of value:
 * OB/WB, PB/XB, QB/YB and MB/UB, plus an optional LUE in RB/ZB. TB and SB are taken only from the
 * first entry. All values are set in the constructor and cannot change afterwards.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;

    public sealed class IXE
    {
        public IXE(YW first, YW second, QAB catalog)
        {
            YW firstEntry = first;
            YW secondEntry = second;
            this.OB = firstEntry.MB.RB;
            this.WB = secondEntry.MB.RB;
            this.PB = BZB.IB(firstEntry, new uint?(firstEntry.MB.SB));
            this.XB = BZB.IB(secondEntry, new uint?(secondEntry.MB.SB));
            this.QB = new IUE(firstEntry.MB.QB, firstEntry.MB.SB);
            this.YB = new IUE(secondEntry.MB.QB, secondEntry.MB.SB);
            this.MB = new HUE(first);
            this.UB = new HUE(second);
            // TB is false when the first entry's RB is JAB.FB or JAB.EB. SB additionally requires
            // the first entry's VB flag.
            bool eligible = (firstEntry.MB.RB != JAB.FB) && (firstEntry.MB.RB != JAB.EB);
            this.TB = eligible;
            this.SB = eligible && firstEntry.MB.VB;
            ushort? value = firstEntry.MB.UB;
            // When UB has no value, RB stays null, and NB reports false.
            if (value.HasValue)
            {
                this.RB = new LUE(catalog, firstEntry.NB, firstEntry.MB.UB.Value, firstEntry.MB.VB);
            }
            value = secondEntry.MB.UB;
            // Works the same way for the second entry: ZB stays null without UB, and VB reflects
            // this.
            if (value.HasValue)
            {
                this.ZB = new LUE(catalog, secondEntry.NB, secondEntry.MB.UB.Value, secondEntry.MB.VB);
            }
        }

        public HUE MB { get; private set; }

        public bool NB =>
            (this.RB != null);

        public JAB OB { get; private set; }

        public BZB PB { get; private set; }

        public IUE QB { get; private set; }

        public LUE RB { get; private set; }

        public bool SB { get; private set; }

        public bool TB { get; private set; }

        public HUE UB { get; private set; }

        public bool VB =>
            (this.ZB != null);

        public JAB WB { get; private set; }

        public BZB XB { get; private set; }

        public IUE YB { get; private set; }

        public LUE ZB { get; private set; }
    }
}
