/*
 * Holds one event result and applies it. The constructor fetches a POB record for index a through
 * JPB.QB.BC.CD once and keeps it, then stores the index, amount, UZB kind, BRC and two strings
 * behind read-only properties. OB passes the index to SU.BB.UB.FB and LHB.IHB.VGB.DB, then calls
 * ZE on that same record with the amount. JB reads XE from that record.
 */
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class TZB
    {
        [NotNull] readonly POB record;

        [CanBeNull] BRC data;
        
        int eventIndex;
        [CanBeNull] string firstText;
        int amount;
        [CanBeNull] UZB kind;
        [CanBeNull] string secondText;

        [NotNull] public BRC HB { get => this.data; private set => this.data = value; }

        [Pure] public int IB { get => eventIndex; private set => eventIndex = value; }

        [Pure] public bool JB => record.XE;

        [CanBeNull] public string KB { get => this.firstText; private set => this.firstText = value; }

        [Pure] public int LB { get => this.amount; private set => this.amount = value; }

        [Pure] public UZB MB { get => this.kind; private set => this.kind = value; }

        [CanBeNull] public string NB { get => this.secondText; private set => this.secondText = value; }

        public TZB(
            int a,
            int b,
            [NotNull] UZB d,
            [NotNull] BRC e,
            [NotNull] string f,
            [NotNull] string g
        )
        {
            record = JPB.QB.BC.CD(a);

            IB = a;
            HB = e;
            KB = f;
            LB = b;
            MB = d;
            NB = g;
        }

        public void OB()
        {
            SU.BB.UB.FB(IB);
            LHB.IHB.VGB.DB(IB);

            record.ZE(LB);
        }
    }
}
