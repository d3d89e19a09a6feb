/*
 * Holds the data of a result window and converts it to and from the STD DTO. One constructor
 * copies a server STD field by field. The other derives texts, widths and an OH from a resource
 * kind and localization. ZB writes the fields back into a new STD. The QB setter ties the flag to
 * TB and UB, but only for objects built from localization with resource TE.
 */
using System;
using System.Linq;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
    public class SWE
    {
        public int NB { get; private set; }
        public bool OB { get; private set; }
        public int PB { get; private set; }
        private bool qb;
        private TXE texts;
        private MXC resourceKind;
        /// <summary>
        /// With texts set and resource TE, true picks texts.LB and width 500, and false picks
        /// texts.JB and 490; otherwise only the flag changes.
        /// </summary>
        public bool QB
        {
            get { return qb; }
            protected set
            {
                qb = value;
                if (texts != null && resourceKind == MXC.TE)
                {
                    TB = value ? texts.LB.IB : texts.JB.IB;
                    UB = value ? 500.0f : 490.0f;
                }
            }
        }
        public OH? RB { get; private set; }
        public float SB { get; private set; }
        public string TB { get; private set; }
        public float UB { get; private set; }
        public float VB { get; protected set; }
        public UIC[] WB { get; protected set; }
        public int XB { get; private set; }
        public int YB { get; private set; }
        /// <summary>
        /// The constructor
        /// </summary>
        public SWE(STD serverData)
        {
            // A missing FB in the DTO leaves RB null, and ZB then writes FB as null, so the
            // absence survives a round trip.
            var icb = serverData.FB == null ? new OH?() : new OH(serverData.FB.AB, serverData.FB.BB, serverData.FB.CB, serverData.FB.DB, serverData.FB.EB);
            
            NB = serverData.BB;
            OB = serverData.CB;
            PB = serverData.DB;
            QB = serverData.EB;
            RB = icb;
            SB = serverData.GB;
            TB = serverData.HB;
            UB = serverData.IB;
            VB = serverData.JB;
            XB = serverData.KB;
            var res = serverData.LB;
            // LB must be non-null; each DTO row becomes a new UIC with FB, GB and HB copied.
            WB = res.Select((a) => new UIC() {FB = a.AB, GB = a.BB, HB = a.CB}).ToArray();
        }
        /// <summary>
        /// The constructor
        /// </summary>
        protected SWE(Int32[] values, MXC resource, Boolean emojiReward, Int32 rewardCount, TXE localization)
        {
            texts = localization;
            resourceKind = resource;
            // values needs at least three entries: index 0 goes to NB, 1 to XB and 2 to PB.
            NB = values[0];
            XB = values[1];
            PB = values[2];
            OB = emojiReward;

            if (resource == MXC.TE)
            {
                // QB is still false at this point unless a derived class set it before, so the
                // first branch only runs in that case; the QB setter picks again when one sets it.
                if (QB)
                {
                    TB = localization.LB.IB;
                    UB = 500.0f;
                }
                else
                {
                    TB = localization.JB.IB;
                    UB = 490.0f;
                }
            }
            else
            {
                // Every non-TE kind gets width 544 and a per-kind SB: XE 230, YE 250, any other
                // 266. TE leaves SB at 0 and RB null.
                UB = 544.0f;

                if (resource == MXC.XE)
                {
                    TB = localization.FB.IB;
                    SB = 230.0f;
                }
                else if (resource == MXC.YE)
                {
                    TB = localization.PB.IB;
                    SB = 250.0f;
                }
                else
                {
                    TB = localization.CB.IB;
                    SB = 266.0f;
                }

                RB = WOE.AB(resource);
            }

            // YB is set only by this constructor.
            YB = rewardCount;
        }

        #region Конвертация

        /// <summary>
        /// Конвертирует объект в DTO-объекта
        /// </summary>
        public STD ZB()
        {
            PTD icb = null;

            if (RB != null)
                icb = new PTD() {AB = RB.Value.FB.BB, BB = RB.Value.FB.CB, CB = RB.Value.HB.DB, DB = RB.Value.HB.CB, EB = RB.Value.GB};

            // WB must be non-null; rows are copied in order with the same three fields.
            TTD[] res = new TTD[WB.Length];
            for (int i = 0; i < res.Length; i++)
                res[i] = new TTD() {AB = WB[i].FB, BB = WB[i].GB, CB = WB[i].HB};

            return new STD()
            {
                BB = NB,
                CB = OB,
                DB = PB,
                EB = QB,
                FB = icb,
                GB = SB,
                HB = TB,
                IB = UB,
                JB = VB,
                LB = res,
                KB = XB,
            };
        }

        #endregion
    }
}
