/*
 * Builds the display data for one card from a BZB record and an AZB source: ids, name, category,
 * two counts, details, a fixed rotation and scale, a badge obtained from the category value, and
 * an RMD built from the record's JB, MB and PB. Setting the name also picks a size through
 * GetFontSize, builds a font at that size and stores that font's WB value for the name. The count
 * getters format non-zero values for display, and DC picks one of an OCF's values by category.
 */
namespace A
{
    using Dalvitro.Unity.TTT.Runtime;
    using UnityEngine;

    public sealed class UBF
    {
        /// <summary>
        /// Set to 60 in the constructor before the name is set, because set_SB reads it through
        /// GetFontSize and would see 0 otherwise.
        /// </summary>
        private readonly int defaultFontSize;

        private string name;

        private AZB source;

        private ushort id;

        private NN badge;

        private LAB category;

        private XD font;

        private float nameWidth;

        private uint secondCount;

        private uint firstCount;

        private Quaternion rotation;

        private Vector3 scale;

        private RMD cardData;

        private NAB details;

        public UBF(BZB a, AZB b)
        {
            this.set_OB(b);
            this.defaultFontSize = 60;
            this.set_PB(a.KB);
            this.set_SB(a.LB);
            this.set_RB(a.MB);
            this.set_XB(a.OB);
            this.set_VB(a.NB);
            this.set_CC(a.QB);
            // Rotation and scale use the same values RBF applies to its card.
            this.set_ZB(LK.KB(new Vector3(0f, 0f, 180f)));
            this.set_AC(new Vector3((float)VG.BB(VG.BB(0.6f)), (float)WG.BB(WG.BB(0.6f)), 1f));
            // Built from a.MB, the same value stored as the category.
            this.set_QB(NNE.get_DB().get_FB().get_KB().AB(a.MB));
            this.set_BC(new RMD(a.JB, a.MB, a.PB));
        }
        
		[System.Runtime.CompilerServices.CompilerGenerated]
        public AZB get_OB() => this.source;

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_OB(AZB a)
        {
            this.source = a;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public ushort get_PB() => this.id;

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_PB(ushort a)
        {
            this.id = a;
        }
        
		[System.Runtime.CompilerServices.CompilerGenerated]
        public NN get_QB() => this.badge;

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_QB(NN a)
        {
            this.badge = a;
        }
        
		[System.Runtime.CompilerServices.CompilerGenerated]
        public LAB get_RB() => this.category;

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_RB(LAB a)
        {
            this.category = a;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public string get_SB() => this.name;
        
		/// <summary>
		/// Public, so renaming a card after construction also rebuilds its font and stored width;
		/// each call creates a new font through XQ.AO.JB.
		/// </summary>
		[System.Runtime.CompilerServices.CompilerGenerated]
        public void set_SB(string a)
        {
            this.name = a;
            int num = this.GetFontSize(this.name);
            this.set_TB(XQ.AO.JB(num, 0.3f, Color.black));
            this.set_UB(this.get_TB().WB(this.name));
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public XD get_TB() => this.font;
        
		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_TB(XD a)
        {
            this.font = a;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public float get_UB()
        {
            return this.nameWidth;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_UB(float a)
        {
            this.nameWidth = a;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public uint get_VB()
        {
            return this.secondCount;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public void set_VB(uint a)
        {
            this.secondCount = a;
        }

		/// <summary>
		/// Zero gives an empty string. Otherwise "N0" adds group separators with no decimals using
		/// the current culture, for example 1234567 as "1,234,567" under en-US.
		/// </summary>
		[System.Runtime.CompilerServices.CompilerGenerated]
        public string get_WB()
        {
            if (this.get_VB() <= 0u)
            {
                return string.Empty;
            }
            return this.get_VB().ToString("N0");
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public uint get_XB()
        {
            return this.firstCount;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public void set_XB(uint a)
        {
            this.firstCount = a;
        }

		/// <summary>
		/// Same formatting as get_WB, applied to the first count.
		/// </summary>
		[System.Runtime.CompilerServices.CompilerGenerated]
        public string get_YB()
        {
            if (this.get_XB() <= 0u)
            {
                return string.Empty;
            }
            return this.get_XB().ToString("N0");
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public Quaternion get_ZB() => this.rotation;

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_ZB(Quaternion a)
        {
            this.rotation = a;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public Vector3 get_AC() => this.scale;

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_AC(Vector3 a)
        {
            this.scale = a;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public RMD get_BC() => this.cardData;

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_BC(RMD a)
        {
            this.cardData = a;
        }

		[System.Runtime.CompilerServices.CompilerGenerated]
        public NAB get_CC() => this.details;

		[System.Runtime.CompilerServices.CompilerGenerated]
        private void set_CC(NAB a)
        {
            this.details = a;
        }
        
        /// <summary>
        /// Maps the category to one of the OCF's fields: UB to AB, TB to CB, RB to EB, SB to GB,
        /// and every other category to BB.
        /// </summary>
        public GEF DC(OCF a)
        {
            LAB rB = this.get_RB();

            if (rB == LAB.UB)
            {
                return a.AB;
            }
            if (rB == LAB.TB)
            {
                return a.CB;
            }
            if (rB == LAB.RB)
            {
                return a.EB;
            }
            if (rB != LAB.SB)
            {
                return a.BB;
            }
            return a.GB;
        }

        /// <summary>
        /// Takes WB of the name from a font of the default size and shrinks the size from there.
        /// Within the 340 limit the size stays 60; below the 405 limit it loses the value divided
        /// by the 50 divisor; from that limit on it loses the value divided by the 21 divisor, so
        /// crossing the second limit drops the size sharply. Limits and divisors first pass through
        /// VG.BB, and the integer casts truncate.
        /// </summary>
        private int GetFontSize(string a)
        {
            // A name JK.CB accepts keeps the default size without any check.
            if (JK.CB(a))
            {
                return this.defaultFontSize;
            }
            int num = XQ.AO.JB(this.defaultFontSize, 0.3f, Color.black).WB(a);
            if (num <= (float)VG.BB(VG.BB(340f)))
            {
                return this.defaultFontSize;
            }
            if (num < (float)VG.BB(VG.BB(405f)))
            {
                return this.defaultFontSize - (int)((float)num / (float)VG.BB(VG.BB(50f)));
            }
            // No lower bound is applied, so a wide enough name yields a size of zero or below.
            return this.defaultFontSize - (int)((float)num / (float)VG.BB(VG.BB(21f)));
        }
    }
}
