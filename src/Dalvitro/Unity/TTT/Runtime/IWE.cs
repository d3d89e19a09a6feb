/*
 * Holds the display data for one card: four title and value rows, a style, a quoted text, progress
 * values and a list of ids. Its state can be saved to an RZD record and read back. The private
 * constructor, reached through VB, builds the rows from labels and a balance and picks the style
 * from the track. The public constructor restores fields from an RZD written by KC. LC, MC, NC, OC
 * and QC overwrite the third row and clear the default flag, PC overwrites the second row, and RC
 * puts a summed total in the third row only while that flag is still set.
 */
using System;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class IWE {
        private readonly string m_SecondRowTitle;
        private readonly string m_SecondRowValue;
        private readonly string m_ThirdRowTitle;
        private readonly string m_ThirdRowValue;
        private readonly RDF m_Labels;

        /// <summary>
        /// Starts true in the private constructor and is restored from RZD.GB in the public one.
        /// Each third-row setter clears it, which turns RC into a no-op, so a specific third-row
        /// text is not replaced by the summed total.
        /// </summary>
        private bool m_IsDefaultThirdRow;

        /// <summary>
        /// Rebuilds an instance from an RZD written by KC: each property is read back from the
        /// field KC stored it in, and the style is reassembled from the five parts in KB. The ids
        /// are not stored in RZD and are passed in separately.
        /// </summary>
        public IWE(RZD i_Data, int[] i_Ids) {
            OH t_Style = new OH(i_Data.KB.AB, i_Data.KB.BB, i_Data.KB.CB, i_Data.KB.DB, i_Data.KB.EB);
            this.m_SecondRowTitle = i_Data.AB;
            this.m_ThirdRowTitle = i_Data.DB;
            this.m_SecondRowValue = i_Data.BB;
            this.m_ThirdRowValue = i_Data.EB;
            this.m_IsDefaultThirdRow = i_Data.GB;
            this.Name = i_Data.HB;
            this.Height = i_Data.IB;
            this.YB = i_Data.JB;
            this.AC = t_Style;
            this.BC = i_Data.LB;
            this.CC = i_Data.MB;
            this.DC = i_Data.NB;
            this.EC = i_Data.OB;
            this.FC = i_Data.RB;
            this.GC = i_Data.SB;
            this.HC = i_Ids;
        }

        private IWE(string i_Name, ODD i_Track, int i_Progress, int i_Balance, int i_Minimum, int i_Maximum, string i_Quote, int[] i_Ids, bool i_Highlight, RDF i_Labels, bool i_Compact = false) {
            // Captured by the IC delegate below, so the choice between the two ZP values is fixed
            // here even though IC is evaluated later.
            bool t_IsPremium = i_Track == ODD.PremiumTrack || i_Track == ODD.kBattlePassPremium;
            this.m_Labels = i_Labels;
            this.Name = i_Name;
            // GC is the balance with group separators, and JC is the length of its D0 form; for
            // 12345 that is 12,345 under a comma-grouping culture and a JC of 5.
            this.GC = i_Balance.ToString("N0");
            this.JC = i_Balance.ToString("D0").Length;
            // Rows are name, second row, third row and balance, in that order. Each gets a
            // vertical position from DGC.AB, and its five candidates rise from 68 to 226 down the
            // rows.
            this.ZB = new JWE[4];
            this.ZB[0] = new JWE(i_Labels.DB.IB, this.Name, (float)OG.BB(OG.BB((float)DGC.AB(68f, 68f, 74f, 74f, 76f))));
            this.ZB[1] = new JWE(this.m_SecondRowTitle, this.m_SecondRowValue, (float)OG.BB(OG.BB((float)DGC.AB(120f, 120f, 124f, 124f, 126f))));
            this.ZB[2] = new JWE(this.m_ThirdRowTitle, this.m_ThirdRowValue, (float)OG.BB(OG.BB((float)DGC.AB(170f, 170f, 174f, 174f, 176f))));
            this.ZB[3] = new JWE(i_Labels.KB.IB, this.GC, (float)OG.BB(OG.BB((float)DGC.AB(219f, 219f, 224f, 224f, 226f))));
            this.EC = XJ.BB("\"{0}\"", new object[] { i_Quote });
            // Must run before Height is set, because SelectStyle sets YB and Height reads it: 366
            // for the three styled tracks and 314 otherwise, before NG scaling.
            this.SelectStyle(i_Track);
            this.Height = (float)NG.BB(NG.BB(this.YB ? 366f : 314f));
            this.FC = i_Compact;
            this.CC = HDC.AB(i_Balance, i_Minimum, i_Maximum);
            this.DC = HDC.AB(i_Progress, i_Minimum, i_Maximum);
            this.HC = i_Ids;
            this.BC = i_Highlight;
            this.m_IsDefaultThirdRow = true;

            this.IC = () => (t_IsPremium ? LQ.KQ.AQ.ZP.AB : LQ.KQ.AQ.ZP.BB);
        }

        /// <summary>
        /// Takes progress (HB), minimum (GB) and maximum (FB) from the source and the balance from
        /// SXB.RB.BC, then forwards them to the private constructor.
        /// </summary>
        public static IWE VB(ESB i_Source, string i_Name, ODD i_Track, bool i_Compact, int[] i_Ids, bool i_Highlight, RDF i_Labels, string i_Quote = "") {
            return new IWE(i_Name, i_Track, i_Source.HB, SXB.RB.BC, i_Source.GB, i_Source.FB, i_Quote, i_Ids, i_Highlight, i_Labels, i_Compact);
        }

        private string Name { get; set; }

        private float Height { get; set; }

        public bool YB { get; private set; }

        public JWE[] ZB { get; private set; }

        public OH AC { get; private set; }

        public bool BC { get; private set; }

        public float CC { get; private set; }

        public float DC { get; private set; }

        public string EC { get; private set; }

        public bool FC { get; private set; }

        public string GC { get; private set; }

        public int[] HC { get; private set; }

        public Func<CN> IC { get; private set; }

        public float JC { get; set; }

        /// <summary>
        /// Writes the state into the RZD fields that the public constructor reads back, and stores
        /// the style as five parts taken from AC.
        /// </summary>
        public RZD KC() {
            XZD t_Style = new XZD {
                AB = this.AC.FB.BB,
                BB = this.AC.FB.CB,
                CB = this.AC.HB.DB,
                DB = this.AC.HB.CB,
                EB = this.AC.GB
            };
            return new RZD {
                AB = this.m_SecondRowTitle,
                DB = this.m_ThirdRowTitle,
                BB = this.m_SecondRowValue,
                EB = this.m_ThirdRowValue,
                GB = this.m_IsDefaultThirdRow,
                HB = this.Name,
                IB = this.Height,
                JB = this.YB,
                KB = t_Style,
                LB = this.BC,
                MB = this.CC,
                NB = this.DC,
                OB = this.EC,
                RB = this.FC,
                SB = this.GC
            };
        }

        /// <summary>
        /// Replaces the third row's title and value with the count, an x, the amount with group
        /// separators, and an R suffix. Clearing the flag stops RC from overwriting it.
        /// </summary>
        public void LC(int i_Count, int i_Amount) {
            this.m_IsDefaultThirdRow = false;
            this.ZB[2].DB = this.m_Labels.BB.IB;
            this.ZB[2].EB = XJ.BB("{0} x {1:N0}R", new object[] { i_Count, i_Amount });
        }

        /// <summary>
        /// Same as LC but with a different label and wider spacing around the x; MC, OC and QC
        /// differ from each other only in the label.
        /// </summary>
        public void MC(int i_Count, int i_Amount) {
            this.m_IsDefaultThirdRow = false;
            this.ZB[2].DB = this.m_Labels.CB.IB;
            this.ZB[2].EB = XJ.BB("{0}  x  {1:N0}R", new object[] { i_Count, i_Amount });
        }

        public void NC(int i_Count, int i_Amount) {
            this.m_IsDefaultThirdRow = false;
            this.ZB[2].DB = this.m_Labels.GB.IB;
            // A count of zero uses the label HB in place of the count text. NC(0, 500) shows 500R
            // followed by that label in parentheses, and NC(3, 500) shows 3 and label EB inside
            // them.
            string t_Str = i_Count != 0 ? XJ.BB("{0} {1}", new object[] { i_Count, this.m_Labels.EB.IB }) : this.m_Labels.HB.IB;
            this.ZB[2].EB = XJ.BB("{0:N0}R  ({1})", new object[] { i_Amount, t_Str });
        }

        public void OC(int i_Count, int i_Amount) {
            this.m_IsDefaultThirdRow = false;
            this.ZB[2].DB = this.m_Labels.FB.IB;
            this.ZB[2].EB = XJ.BB("{0}  x  {1:N0}R", new object[] { i_Count, i_Amount });
        }

        /// <summary>
        /// Changes only the second row and leaves the default flag set, so RC can still fill the
        /// third row afterwards; 2500 renders as 2,500R under a comma-grouping culture.
        /// </summary>
        public void PC(int i_Amount) {
            this.ZB[1].DB = this.m_Labels.IB.IB;
            this.ZB[1].EB = $"{i_Amount:N0}R";
        }

        public void QC(int i_Count, int i_Amount) {
            this.m_IsDefaultThirdRow = false;
            this.ZB[2].DB = this.m_Labels.JB.IB;
            this.ZB[2].EB = XJ.BB("{0}  x  {1:N0}R", new object[] { i_Count, i_Amount });
        }

        public void RC() {
            if (!this.m_IsDefaultThirdRow) {
                return;
            }
            // Looks up each id in HC through AJC.GB and adds the LB values, so ids resolving to
            // 100 and 250 show 350R. An empty HC sums to 0 and shows 0R.
            int t_Sum = this.HC.Select<int, JIC>(AJC.GB).Sum(t_Item => t_Item.LB);
            this.ZB[2].DB = this.m_Labels.AB.IB;
            this.ZB[2].EB = $"{t_Sum:N0}R";
        }

        /// <summary>
        /// YB marks the three styled tracks. For any other track, AC is left as it is.
        /// </summary>
        private void SelectStyle(ODD i_Track) {
            this.YB = true;
            switch (i_Track) {
                case ODD.PremiumTrack:
                    this.AC = OQ.BB;
                    return;
                case ODD.kBattlePassPremium:
                    this.AC = OQ.CB;
                    return;
                case ODD.kBattlePass:
                    this.AC = OQ.AB;
                    return;
                default:
                    this.YB = false;
                    return;
            }
        }
    }
}
