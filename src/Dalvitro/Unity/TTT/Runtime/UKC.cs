/*
 * Tracks faults and the longest rally for one player, and drops the player a medal tier as faults
 * pass set thresholds. CC counts a fault and may switch the tier and raise one of three events. DC
 * and BC count and reset the current rally, and EC and FC copy the persisted values to and from an
 * RUD.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using System;

    public sealed class UKC
    {
        private readonly int rallyMultiplier;
        private readonly int loserFaults;
        private readonly int silverFaults;
        private readonly int bronzeFaults;
        private int currentRally;

        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check.
        /// </summary>
        public event Action RB = delegate { };

        public event Action SB = delegate { };

        public event Action TB = delegate { };

        public UKC(int rallyMultiplier, int loserFaults, int bronzeFaults, int silverFaults)
        {
            this.rallyMultiplier = rallyMultiplier;
            this.loserFaults = loserFaults;
            this.bronzeFaults = bronzeFaults;
            this.silverFaults = silverFaults;
            this.VB = 1;
            this.WB = "Gold Medalist";
            this.AC = 1f;
            this.ZB = BAD.BB;
        }

        public int UB { get; private set; }

        public int VB { get; private set; }

        public string WB { get; private set; }

        public int XB { get; private set; }

        public int YB
        {
            get
            {
                return this.XB * this.rallyMultiplier;
            }
        }

        public BAD ZB { get; private set; }

        public float AC { get; private set; }

        public void BC()
        {
            this.currentRally = 0;
        }

        public void CC()
        {
            this.UB++;
            // Each check tests for equality with its threshold plus one, so each tier change fires
            // once, and the loser check comes first and wins if thresholds coincide. Example:
            // silver 3, bronze 6 and loser 10 give Silver on the fourth fault, Bronze on the
            // seventh and Big Loser on the eleventh.
            if (this.UB == (this.loserFaults + 1))
            {
                this.VB = 0x7fffffff;
                this.WB = "Big Loser!";
                this.AC = 0f;
                this.ZB = BAD.AB;
                this.RB();
            }
            else
            {
                if (this.UB == (this.bronzeFaults + 1))
                {
                    this.VB = 3;
                    this.WB = "Bronze Medalist";
                    this.AC = 0.25f;
                    this.ZB = BAD.DB;
                    this.TB();
                }
                else
                {
                    if (this.UB == (this.silverFaults + 1))
                    {
                        this.VB = 2;
                        this.WB = "Silver Medalist";
                        this.AC = 0.5f;
                        this.ZB = BAD.CB;
                        this.SB();
                    }
                }
            }
        }

        public void DC()
        {
            this.currentRally++;
            // XB keeps the longest run seen; BC resets only currentRally.
            if (this.currentRally > this.XB)
            {
                this.XB = this.currentRally;
            }
        }

        public void EC(RUD dto)
        {
            // No events fire here, and currentRally stays as it was; a restored UB that is already
            // past a threshold never matches that threshold again in CC.
            this.UB = dto.AB;
            this.VB = dto.BB;
            this.WB = dto.CB;
            this.XB = dto.DB;
            this.ZB = (BAD)dto.EB;
            this.AC = dto.FB;
        }

        public RUD FC()
        {
            RUD rud = new RUD {
                AB = this.UB,
                BB = this.VB,
                CB = this.WB,
                DB = this.XB,
                EB = (int)this.ZB,
                FB = this.AC
            };
            return rud;
        }
    }
}
