/*
 * Shared base for CFE and DFE: UL calls HD.VT, YJ and IM both read HD.ST.BN and hand it to YP or
 * AQ, HM goes to ZP, entry calls WP.HC(10_000) and then HD.TT.FL, and exit calls HD.ST.RJ.
 */
namespace A {
    public abstract class BFE : BCE {
        protected BFE(WEE owner) : base(owner) {
        }

        public override void UL() {
            HD.VT();
        }

        public override void YJ() {
            var value = HD.ST.BN;
            YP(value);
        }

        public override void IM() {
            var value = HD.ST.BN;
            AQ(value);
        }

        public override void HM() {
            ZP();
        }

        /// <summary>
        /// GU and HU do nothing once UP is set, so a callback that fires after that point is
        /// ignored.
        /// </summary>
        protected void GU() {
            if (UP) {
                return;
            }

            HD.ST.DN();
        }

        protected void HU() {
            if (UP) {
                return;
            }

            HD.CU();
        }

        protected override void KM() {
            HD.ST.RJ();
        }

        protected override void JM() {
            WP.HC(10_000);

            HD.TT.FL();
        }
    }
}
