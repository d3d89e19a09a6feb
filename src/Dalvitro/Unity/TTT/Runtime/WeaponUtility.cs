/*
 * Holds two weapon records whose fields are assigned only in their constructors. SVB carries an
 * id, a kind and four strings, and converts to and from the ZUD transfer object field by field;
 * its direct constructor derives a sort name without a leading "the ". TVB turns a rank into a
 * primary and a secondary level and looks up a CNC and an IQB entry for those levels. It then
 * copies their names and texts, plus five four-entry star rows that StarFor computes from their
 * ratings.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    using Dalvitro.Unity.TTT.DTO;
    using System;

    /// <summary>
    /// Every setter is private, so only the two constructors assign the six values.
    /// </summary>
    public sealed class SVB {
        private SZB kind;
        private int id;
        private string name;
        private string sortName;
        private string label;
        private string info;

        /// <summary>
        /// Reads ZUD BB into id, AB into kind (an int cast to SZB), CB into name, DB into sortName,
        /// EB into label and FB into info. MB writes them back with the same mapping, so a ZUD to
        /// SVB to ZUD round trip keeps all six.
        /// </summary>
        public SVB(ZUD dto) {
            set_HB(dto.BB);
            set_GB((SZB) dto.AB);
            set_IB(dto.CB);
            set_JB(dto.DB);
            set_KB(dto.EB);
            set_LB(dto.FB);
        }

        /// <summary>
        /// sortName is derived, not passed. name must be non-null, and a leading "the " in any
        /// letter case is cut: "The Heron" becomes "Heron" and "THE BAT" becomes "BAT", while
        /// "Theory" stays whole because the space is required.
        /// </summary>
        public SVB(int id, SZB kind, string name, string label, string info) {
            set_HB(id);
            set_GB(kind);
            set_IB(name);
            set_KB(label);
            set_LB(info);
            set_JB(name.ToLower().StartsWith("the ") ? name.Substring(4) : name);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public SZB get_GB() {
            return kind;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_GB(SZB value) {
            kind = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int get_HB() {
            return this.id;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_HB(int value) {
            this.id = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_IB() {
            return name;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_IB(string value) {
            name = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_JB() {
            return this.sortName;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_JB(string value) {
            this.sortName = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_KB() {
            return this.label;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_KB(string value) {
            this.label = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_LB() {
            return this.info;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_LB(string value) {
            this.info = value;
        }

        /// <summary>
        /// Builds a new ZUD on each call.
        /// </summary>
        public ZUD MB () {
            ZUD dto = new ZUD();
            dto.BB = get_HB();
            dto.AB = (int) get_GB();
            dto.CB = get_IB();
            dto.DB = get_JB();
            dto.EB = get_KB();
            dto.FB = get_LB();
            return dto;
        }
    }

    /// <summary>
    /// All values are computed once in the constructor. The star getters return the stored arrays
    /// themselves, since arrays are reference types.
    /// </summary>
    public sealed class TVB {
        private string primaryName;
        private int primaryLevel;
        private string primaryText;
        private int extra;
        private YH[] primaryStarsC;
        private int secondaryNumber;
        private string secondaryTitle;
        private int secondaryLevel;
        private string secondaryText;
        private string sharedText;
        private YH[] secondaryStarsA;
        private int rank;
        private YH[] primaryStarsA;
        private YH[] primaryStarsB;
        private YH[] secondaryStarsB;

        /// <summary>
        /// ApplyRank must run first, because both lookups read the levels it sets. Fill then stores
        /// the same primary level again.
        /// </summary>
        public TVB(int rank, int extra) {
            set_UB(extra);
            ApplyRank(rank);
            CNC primary = CNC.MB(get_SB());
            IQB secondary = JQB.KD(get_YB());
            Fill(get_SB(), primary, secondary);
        }

        /// <summary>
        /// Picks a DOD value for star position index (1 to 4): LB when rating reaches index, MB
        /// when it falls short by at most 0.5, and KB otherwise. For rating 2.5, indexes 1 and 2
        /// give LB, index 3 (2.5 - 3 = -0.5) gives MB, and index 4 (-1.5) gives KB. Rating 0 gives
        /// KB in all four positions, and 4 or more gives LB in all four.
        /// </summary>
        private static YH StarFor(int index, float rating) {
            if ((rating - ((float) index)) >= 0f) {
                return DOD.LB;
            }
            if ((rating - ((float) index)) >= -0.5f) {
                return DOD.MB;
            }
            return DOD.KB;
        }

        /// <summary>
        /// Not stored per instance: reads JPB.VB.XB on every call.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public ushort get_QB () {
            return JPB.VB.XB;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_RB () {
            return primaryName;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_RB(string value) {
            primaryName = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int get_SB () {
            return this.primaryLevel;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_SB(int value) {
            this.primaryLevel = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_TB () {
            return primaryText;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_TB(string value) {
            primaryText = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int get_UB () {
            return this.extra;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_UB(int value) {
            this.extra = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public YH[] get_VB () {
            return this.primaryStarsC;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_VB(YH[] value) {
            this.primaryStarsC = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int get_WB () {
            return this.secondaryNumber;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_WB(int value) {
            this.secondaryNumber = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_XB () {
            return this.secondaryTitle;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_XB(string value) {
            this.secondaryTitle = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int get_YB () {
            return secondaryLevel;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_YB(int value) {
            secondaryLevel = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_ZB () {
            return this.secondaryText;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_ZB(string value) {
            this.secondaryText = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string get_AC () {
            return sharedText;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_AC(string value) {
            sharedText = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public YH[] get_BC () {
            return this.secondaryStarsA;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_BC(YH[] value) {
            this.secondaryStarsA = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int get_CC () {
            return this.rank;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_CC(int value) {
            this.rank = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public YH[] get_DC () {
            return this.primaryStarsA;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_DC(YH[] value) {
            this.primaryStarsA = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public YH[] get_EC () {
            return this.primaryStarsB;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_EC(YH[] value) {
            this.primaryStarsB = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public YH[] get_FC () {
            return this.secondaryStarsB;
        }

        [System.Runtime.CompilerServices.SpecialName]
        private void set_FC(YH[] value) {
            this.secondaryStarsB = value;
        }

        /// <summary>
        /// Ranks 2 to 11 have entries; any other rank, including 0, 1, negatives and 12 or more,
        /// takes the default of 1 and 0. For example, rank 5 gives primary 3 and secondary 15.
        /// Ranks 4 and 5, 6 and 7, and 9 and 10 share a primary level, while the secondary level
        /// rises with every listed rank. rank itself is stored even when it has no entry.
        /// </summary>
        private void ApplyRank(int rank) {
            set_CC(rank);
            switch (rank) {
                case 2:
                    set_SB(1);
                    set_YB(2);
                    break;

                case 3:
                    set_SB(2);
                    set_YB(6);
                    break;

                case 4:
                    set_SB(3);
                    set_YB(12);
                    break;

                case 5:
                    set_SB(3);
                    set_YB(15);
                    break;

                case 6:
                    set_SB(4);
                    set_YB(17);
                    break;

                case 7:
                    set_SB(4);
                    set_YB(19);
                    break;

                case 8:
                    set_SB(5);
                    set_YB(23);
                    break;

                case 9:
                    set_SB(6);
                    set_YB(28);
                    break;

                case 10:
                    set_SB(6);
                    set_YB(30);
                    break;

                case 11:
                    set_SB(7);
                    set_YB(31);
                    break;

                default:
                    set_SB(1);
                    set_YB(0);
                    break;
            }
        }

        private void Fill (int level, CNC primary, IQB secondary) {
            set_RB(primary.get_QB());
            set_SB(level);
            set_TB(primary.get_SB());
            // Line breaks in the title become single spaces. In the text every space is doubled,
            // so each run of two spaces becomes four.
            set_XB(secondary.PC.Replace("\n", " "));
            set_ZB(secondary.RC.Replace(" ", "  "));
            set_WB(secondary.QC);
            // Unlike get_QB, which reads JPB.VB on each call, this copies JPB.VB.UB once, so later
            // changes to it are not seen.
            set_AC(JPB.VB.UB);
            // Each row holds positions 1 to 4. Ratings map to rows as follows: secondary XC to BC,
            // secondary YC to FC, primary get_VB to DC, primary get_XB to EC, and primary get_PB
            // to VB. Accessor letters do not match the rating letters or the field names, so check
            // this mapping before changing a row.
            YH[] secondaryA = new YH[4];
            secondaryA[0] = StarFor(1, secondary.XC);
            secondaryA[1] = StarFor(2, secondary.XC);
            secondaryA[2] = StarFor(3, secondary.XC);
            secondaryA[3] = StarFor(4, secondary.XC);
            set_BC(secondaryA);
            YH[] secondaryB = new YH[4];
            secondaryB[0] = StarFor(1, secondary.YC);
            secondaryB[1] = StarFor(2, secondary.YC);
            secondaryB[2] = StarFor(3, secondary.YC);
            secondaryB[3] = StarFor(4, secondary.YC);
            set_FC(secondaryB);
            YH[] primaryA = new YH[4];
            primaryA[0] = StarFor(1, primary.get_VB());
            primaryA[1] = StarFor(2, primary.get_VB());
            primaryA[2] = StarFor(3, primary.get_VB());
            primaryA[3] = StarFor(4, primary.get_VB());
            set_DC(primaryA);
            YH[] primaryB = new YH[4];
            primaryB[0] = StarFor(1, primary.get_XB());
            primaryB[1] = StarFor(2, primary.get_XB());
            primaryB[2] = StarFor(3, primary.get_XB());
            primaryB[3] = StarFor(4, primary.get_XB());
            set_EC(primaryB);
            YH[] primaryC = new YH[4];
            primaryC[0] = StarFor(1, primary.get_PB());
            primaryC[1] = StarFor(2, primary.get_PB());
            primaryC[2] = StarFor(3, primary.get_PB());
            primaryC[3] = StarFor(4, primary.get_PB());
            set_VB(primaryC);
        }
    }
}
