namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class PMF : VRE {
        public PMF() {
        }

        public PKF AB { get { return new PKF("Accuracy Zones I"); } }
        public PKF BB { get { return new PKF("Accuracy Zones II"); } }
        public PKF CB { get { return new PKF("Half Table I"); } }
        public PKF DB { get { return new PKF("Half Table II"); } }
        public PKF EB { get { return new PKF("Little House I"); } }
        public PKF FB { get { return new PKF("Little House II"); } }
        public PKF GB { get { return new PKF("Most Returns I"); } }
        public PKF HB { get { return new PKF("Most Returns II"); } }
        public PKF IB { get { return new PKF("Skittles I"); } }
        public PKF JB { get { return new PKF("Skittles II"); } }
        public PKF KB { get { return new PKF("Squares I"); } }
        public PKF LB { get { return new PKF("Squares II"); } }
        /// <summary>
        /// Only twelve indices have their own name: 0, 2, 4, 7, 9, 11, 13, 16, 18, 20, 22 and 25.
        /// Any other value, such as 1, 10 or a negative, takes the default branch and gets the same
        /// name as 0. For example, MB(9) reads HB and yields Most Returns II, while MB(10) yields
        /// Accuracy Zones I. The mapping does not follow the property order: index 2 gives Skittles
        /// I, not Accuracy Zones II.
        /// </summary>
        public string MB(int a) {
            switch (a) {
                case 0:
                    return this.AB.LB;
                case 2:
                    return this.IB.LB;
                case 4:
                    return this.GB.LB;
                case 7:
                    return this.EB.LB;
                case 9:
                    return this.HB.LB;
                case 11:
                    return this.KB.LB;
                case 13:
                    return this.CB.LB;
                case 16:
                    return this.JB.LB;
                case 18:
                    return this.BB.LB;
                case 20:
                    return this.LB.LB;
                case 22:
                    return this.DB.LB;
                case 25:
                    return this.FB.LB;
                default:
                    return this.AB.LB;
            }
        }

    }
}
