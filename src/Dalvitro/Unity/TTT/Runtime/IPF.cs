/*
 * At construction, works out a time limit FB from info.MB and status, and picks the label EB from
 * user according to status.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    using UnityEngine;
    using Lanrimex.Unity;

    public sealed class IPF
    {
        private readonly HEB info;
        private readonly IIC status;
        private JWF label;
        private float timeLimit;

        // ctor
        public IPF(HEB info, IIC status, JRF user)
        {
            this.info = info;
            this.status = status;
            this.FB = this.CalculateTimeLimit();
            this.EB = this.SelectLabel(user);
        }

        public JWF EB
        {
            get { return this.label; }
            private set { this.label = value; }
        }

        public float FB
        {
            get { return this.timeLimit; }
            private set { this.timeLimit = value; }
        }

        private JWF SelectLabel(JRF user)
        {
            // Any status other than StatusBet selects user.BB; StatusBet selects user.AB.
            if (this.status != IIC.StatusBet)
            {
                return user.BB;
            }

            return user.AB;
        }

        private float CalculateTimeLimit()
        {
            switch (this.info.MB)
            {
                case IIC.TimeoutBet:
                    // Takes element [0] of HIC.YB() or HIC.XB(), so the list used must not be
                    // empty; under StatusBet both lists need an element.
                    var itr = this.status == IIC.StatusBet ? HIC.YB()[0] : HIC.XB()[0];

                    return HDC.AB((int)this.info.RB, 0, itr.EC);

                case IIC.StatusBet:
                    var othr = HIC.YB()[0];
                    var me = HIC.XB()[0];

                    return HDC.AB((int)this.info.RB, othr.EC, me.EC);

                default:
                    // Any other info.MB gives a zero limit.
                    return 0.0f;
            }
        }
    }
}
