/*
 * Tracks the score, hit streak and medal rank of one game. Each scoring call goes through TC. TC
 * raises the multiplier LC, adds base points times the multiplier to NC, and sets the medal fields
 * and fires an event when the new total first crosses a threshold. OC and RC end a streak. VC and
 * UC copy the whole state to and from an HUD so a session can be saved and restored.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NFC
    {
        /// <summary>
        /// Bronze threshold; EB is silver and CB is gold, all compared with NC in TC.
        /// </summary>
        private readonly int AB;

        /// <summary>
        /// Per-round values read through GC at index FC.
        /// </summary>
        private readonly int[] BB;

        private readonly int CB;

        private readonly int? DB;

        private readonly int EB;

        /// <summary>
        /// Backing field of LC, the current multiplier. GB counts the current run of hits, and EC
        /// keeps its maximum.
        /// </summary>
        private int FB;

        private int GB;

        private Action<int> HB;

        private Action IB;

        private Action JB;

        private Action KB;

        private Action LB;

        private int MB;

        public int EC
        {
            get
            {
                return MB;
            }

            private set
            {
                MB = value;
            }
        }

        private int NB;

        public int FC
        {
            get
            {
                return NB;
            }

            private set
            {
                NB = value;
            }
        }

        private int OB;

        /// <summary>
        /// Medal rank: Int32.MaxValue with no medal, then 3, 2 or 1 for bronze, silver and gold.
        /// </summary>
        public int HC
        {
            get
            {
                return OB;
            }

            private set
            {
                OB = value;
            }
        }

        private string PB;

        public string IC
        {
            get
            {
                return PB;
            }

            private set
            {
                PB = value;
            }
        }

        private int QB;

        public int JC
        {
            get
            {
                return QB;
            }

            private set
            {
                QB = value;
            }
        }

        private BAD RB;

        public BAD KC
        {
            get
            {
                return RB;
            }

            private set
            {
                RB = value;
            }
        }

        public int LC
        {
            get
            {
                return FB;
            }

            // Keeps JC as the highest multiplier ever set. It fires ZB only when the value
            // changes, so setting 0 on an already zero multiplier raises nothing.
            private set
            {
                int a = FB;
                FB = value;
                if(FB > JC)
                    JC = FB;

                if(a != value)
                    HB(FB);
            }
        }

        /// <summary>
        /// Each event is backed by a private delegate that the constructor seeds with a no-op, so
        /// TC and the LC setter invoke them without a null check.
        /// </summary>
        public event Action<int> ZB
        {
            add
            {
                HB += value;
            }

            remove
            {
                HB -= value;
            }
        }

        public event Action AC
        {
            add
            {
                IB += value;
            }

            remove
            {
                IB -= value;
            }
        }

        public event Action BC
        {
            add
            {
                JB += value;
            }

            remove
            {
                JB -= value;
            }
        }

        public event Action CC
        {
            add
            {
                KB += value;
            }

            remove
            {
                KB -= value;
            }
        }

        public event Action DC
        {
            add
            {
                LB += value;
            }

            remove
            {
                LB -= value;
            }
        }

        private float SB;

        public float MC
        {
            get
            {
                return SB;
            }

            private set
            {
                SB = value;
            }
        }

        private int TB;

        public int NC
        {
            get
            {
                return TB;
            }

            private set
            {
                TB = value;
            }
        }

        public int GC
        {
            // Returns 0 once FC is past the end of BB, for example FC 3 with a three-element
            // array.
            get
            {
                if(FC >= BB.Length)
                    return 0;

                return BB[FC];
            }
        }

        public NFC(int? a, int b, int d, int e, int[] f)
        {
            // The no-op handlers are set before any setter below can invoke them.
            HB = delegate { };
            IB = delegate { };
            JB = delegate { };
            KB = delegate { };
            LB = delegate { };
            DB = a;
            AB = b;
            EB = d;
            CB = e;
            BB = f;
            // No medal yet; GFC's HC <= 2 test never passes on this value.
            HC = Int32.MaxValue;
            PB = "Big Loser!";
            LC = 0;
        }

        /// <summary>
        /// Ends the streak and moves to the next BB entry; LC = 0 fires ZB if a multiplier was
        /// active.
        /// </summary>
        public void OC()
        {
            GB = 0;
            LC = 0;
            ++FC;
        }

        public void PC()
        {
            TC(10);
        }

        public void QC()
        {
            TC(25);
        }

        public void RC()
        {
            // Ends the streak without advancing FC.
            GB = 0;
            LC = 0;
        }

        public void SC()
        {
            TC(100);
        }

        private void TC(int a)
        {
            if(++GB > EC)
                EC = GB;

            // For example, NC 90, LC 1 and a 10 make LC 2 and b = 90 + 2 × 10 = 110; with AB at
            // 100, bronze is awarded.
            var b = NC + a * (++LC);
            // Each check compares the old NC with the new total b, so a medal fires only on the
            // step that crosses it. One large step can cross several thresholds and ends on gold,
            // which is checked last.
            if(NC < AB && b >= AB)
            {
                HC = 3;
                PB = "Bronze Medalist";
                MC = 0.25f;
                KC = BAD.DB;
                JB();
            }

            if(NC < EB && b >= EB)
            {
                HC = 2;
                PB = "Silver Medalist";
                MC = 0.5f;
                KC = BAD.CB;
                LB();
            }

            if(NC < CB && b >= CB)
            {
                HC = 1;
                PB = "Gold Medalist";
                MC = 1f;
                KC = BAD.BB;
                KB();
            }

            // Fires AC when the score first moves strictly above the previous best; reaching it
            // exactly does not.
            if(DB != null && NC <= DB && b > DB)
            {
                IB();
            }

            // Assigned last so the checks above still see the old score.
            NC = b;
        }

        public void UC(HUD a)
        {
            // Writes FB directly instead of going through LC, so restoring fires no ZB and leaves
            // JC as saved.
            EC = a.AB;
            FC = a.BB;
            HC = a.CB;
            IC = a.DB;
            JC = a.EB;
            KC = (BAD)a.FB;
            FB = a.GB;
            MC = a.HB;
            NC = a.IB;
        }

        public HUD VC()
        {
            var a = new HUD();
            a.AB = EC;
            a.BB = FC;
            a.CB = HC;
            a.DB = IC;
            a.EB = JC;
            a.FB = (int)KC;
            a.GB = FB;
            a.HB = MC;
            a.IB = NC;
            return a;
        }
    }
}
