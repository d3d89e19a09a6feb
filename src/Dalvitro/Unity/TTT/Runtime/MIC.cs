/*
 * MIC keeps hit statistics for a game: total hits (CC), the current streak and the best streak
 * (YB). GC records a hit and FC ends the streak. When the total reaches a configured count, GC
 * sets the medal fields and raises an event. IC and HC copy the saved fields to and from a DUD.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using System;
    using QA.Serializer;

    public sealed class MIC
    {
        public event Action UB;
        public event Action VB;
        public event Action WB;
        public event Action XB;

        public int YB { get; private set; }
        /// <summary>
        /// Best streak multiplied by the constructor's b. For example, a streak of 4 with a
        /// multiplier of 5 gives 20.
        /// </summary>
        public int ZB
        {
            get { return this.YB * this.hitMultiplier; }
        }
        public int AC { get; private set; }
        public string BC { get; private set; }
        public int CC { get; private set; }
        public BAD DC { get; private set; }
        public float EC { get; private set; }

        private readonly int hitMultiplier;
        private readonly int bronzeCount;
        private readonly int goldCount;
        private readonly int? targetCount;
        private readonly int silverCount;
        private int currentStreak;

        public MIC( int? a, int b, int d, int e, int f )
        {
            // Each event gets an empty handler, so the Invoke calls in GC never find a null
            // delegate.
            this.UB += () => {};
            this.VB += () => {};
            this.WB += () => {};
            this.XB += () => {};
            this.targetCount = a;
            this.hitMultiplier = b;
            this.bronzeCount = d;
            this.silverCount = e;
            this.goldCount = f;
            // Before any medal, AC holds the largest int and BC holds the losing title.
            this.AC = Int32.MaxValue;
            this.BC = "Big Loser!";
        }

        /// <summary>
        /// Only the streak is reset; the total hit count in CC is kept.
        /// </summary>
        public void FC() { this.currentStreak = 0; }

        public void GC()
        {
            int actualHit;
            int previousCount = this.CC;
            this.CC += 1;
            actualHit = this.currentStreak += 1;
            // YB only ever increases here.
            if ( actualHit > this.YB ) this.YB = actualHit;

            // The counts are matched exactly, so each medal fires once, on the hit that reaches
            // it. Because of the else-if chain, if two counts are equal, only the first medal in
            // this order is awarded.
            if ( this.CC == this.bronzeCount ) {
                this.AC = 3;
                this.BC = "Bronze Medalist";
                this.EC = 12.5f / 50;
                this.DC = BAD.DB;
                this.VB.Invoke();
            } else if ( this.CC == this.silverCount ) {
                this.AC = 2;
                this.BC = "Silver Medalist";
                this.EC = 25.0f / 50;
                this.DC = BAD.CB;
                this.XB.Invoke();
            } else if ( this.CC == this.goldCount ) {
                this.AC = 1;
                this.BC = "Gold Medalist";
                this.EC = 50.0f / 50;
                this.DC = BAD.BB;
                this.WB.Invoke();
            }
            // Since CC rises by one, this holds only when the previous count equals the target.
            // With a target of 10, UB fires on the 11th hit.
            if ( this.targetCount != null
                && previousCount <= this.targetCount
                && this.CC > this.targetCount )
                this.UB.Invoke();
        }

        /// <summary>
        /// HC restores fields without raising any event. The current streak is not part of DUD and
        /// keeps its value.
        /// </summary>
        public void HC( DUD a )
        {
            this.YB = a.AB;
            this.AC = a.BB;
            this.BC = a.CB;
            this.CC = a.DB;
            this.DC = (BAD) a.EB;
            this.EC = a.FB;
        }

        public DUD IC()
        {
            var r = new DUD() {
                    AB = this.YB,
                    BB = this.AC,
                    CB = this.BC,
                    DB = this.CC,
                    EB = (Int32) this.DC,
                    FB = this.EC,
                };
            return r;
        }
    }
}
