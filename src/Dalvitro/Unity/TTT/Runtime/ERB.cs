/*
 * Configures a JQB variant with DRB's CD layout and eight filters, but no weight function. Step 8
 * goes through GB(0.3f) instead of IB, the KYB pair uses 6 and 1, and the UXC entries in steps 6
 * and 7 are paired with 40. Its option overrides chain other instance sets onto the objects passed
 * in. ID derives param4 as 1 - UC / 2. All eight filters are cached once, in static delegate
 * fields, on the first CD call.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class ERB : JQB {
        /// <summary>
        /// Eight cached filters drive eight steps; no AZC delegate is needed because every step
        /// goes through FB or GB.
        /// </summary>
        protected override void CD(HQB rules) {
            HQB step1 = rules;
            // The null check keeps the Func allocation to the first call; later calls reuse the
            // cached delegate.
            if ((object)cachedRule1Filter == null) {
                cachedRule1Filter = new System.Func<GAD, bool>(Rule1Filter);
            }
            step1.WB(cachedRule1Filter).FB.BB((VHB)new BED(1f, HYC.Any));
            HQB step2 = rules;
            if ((object)cachedRule2Filter == null) {
                cachedRule2Filter = new System.Func<GAD, bool>(Rule2Filter);
            }
            step2.WB(cachedRule2Filter).FB.CB(50, (VHB)new ZDD(UC, HYC.Any)).CB(50, (VHB)new XXC(UC, HYC.Any, true, new System.Nullable<float>(UC)));
            HQB step3 = rules;
            if ((object)cachedRule3Filter == null) {
                cachedRule3Filter = new System.Func<GAD, bool>(Rule3Filter);
            }
            // Steps 3 and 4 share their integers and instances and differ only in FC or KC after
            // the common OC test.
            step3.WB(cachedRule3Filter).GB(0.4f).CB(10, (VHB)new OYB(UC)).CB(10, (VHB)new MYB(UC));
            HQB step4 = rules;
            if ((object)cachedRule4Filter == null) {
                cachedRule4Filter = new System.Func<GAD, bool>(Rule4Filter);
            }
            step4.WB(cachedRule4Filter).GB(0.4f).CB(10, (VHB)new OYB(UC)).CB(10, (VHB)new MYB(UC));
            HQB step5 = rules;
            if ((object)cachedRule5Filter == null) {
                cachedRule5Filter = new System.Func<GAD, bool>(Rule5Filter);
            }
            step5.WB(cachedRule5Filter).FB.CB(6, (VHB)new KYB(false)).CB(1, (VHB)new KYB(true));
            HQB step6 = rules;
            if ((object)cachedRule6Filter == null) {
                cachedRule6Filter = new System.Func<GAD, bool>(Rule6Filter);
            }
            // 40 doubles DRB's 20 for UXC while CYC stays at 10; step 7 mirrors this with
            // HYC.Right.
            step6.WB(cachedRule6Filter).FB.CB(40, (VHB)new UXC(UC, HYC.Left, new System.Nullable<float>(UC))).CB(10, (VHB)new CYC(UC, UC, HYC.Left));
            HQB step7 = rules;
            if ((object)cachedRule7Filter == null) {
                cachedRule7Filter = new System.Func<GAD, bool>(Rule7Filter);
            }
            step7.WB(cachedRule7Filter).FB.CB(40, (VHB)new UXC(UC, HYC.Right, new System.Nullable<float>(UC))).CB(10, (VHB)new CYC(UC, UC, HYC.Right));
            HQB step8 = rules;
            if ((object)cachedRule8Filter == null) {
                cachedRule8Filter = new System.Func<GAD, bool>(Rule8Filter);
            }
            // GB receives 0.3f, lower than the 0.4f used for steps 3 and 4 in this method.
            step8.WB(cachedRule8Filter).GB(0.3f).CB(10, (VHB)new MYB(UC)).CB(10, (VHB)new OYB(UC));
        }

        protected override void DD(HQB.CQB options) {
            // OWC gets 0.8f both directly and as a Nullable<float> holding a value.
            options.BB(10, new UXC(UC, HYC.Any, new System.Nullable<float>(UC))).BB(10, new OWC(0.8f, new System.Nullable<float>(0.8f))).BB(10, new SWC(UC, new System.Nullable<float>(UC)));
        }

        protected override void ED(HQB.DQB options) {
            // CXC takes only the integers 3 and 5, with no UC argument.
            options.BB(35, new XWB()).BB(20, new EUC()).BB(10, new MWC(UC, 3, 5, default(System.Nullable<float>))).BB(10, new CXC(3, 5));
        }

        protected override void FD(HQB.EQB options) {
            // Three of the five entries pass default(Nullable<float>), which has no value.
            options.BB(30, new SWC(UC, default(System.Nullable<float>))).BB(20, new XDD(UC, HYC.Any)).BB(20, new XXC(UC, HYC.Any, true, default(System.Nullable<float>))).BB(20, new JYC(UC, HYC.Any, true, default(System.Nullable<float>))).BB(10, new CYC(UC, UC, HYC.Any));
        }

        protected override void GD(HQB.GQB options) {
            options.BB(50, new OAD()).BB(50, new SXC());
        }

        protected override void HD(HQB.FQB options) {
            // Same eight entries and integers as DRB's HD.
            options.BB(35, new PUC(0.4f, 0.8f)).BB(30, new RVC(0.4f, 0.8f)).BB(20, new NVC(0.6f, 0.8f)).BB(20, new VUC(0.5f, 0.9f)).BB(20, new ZUC(0.6f, 1f)).BB(15, new JVC(UC, 1f)).BB(2, new RVC(1f, 1f)).BB(2, new VUC(1f, 1f));
        }

        protected override UFD ID() {
            UnityEngine.Vector3 origin = new UnityEngine.Vector3(UC, UC, UC);
            float param2 = 1f;
            float param3 = UC;
            // Division binds before subtraction, so this is 1 - (UC / 2): UC = 0.4f gives 0.8f.
            float param4 = 1f - UC / 2f;
            float param10 = UC;
            float param5 = UC;
            // 0.5f fills position 6, where DRB uses 0.7f.
            float param6 = 0.5f;
            float param13 = UC;
            return new UFD(origin, param2, param3, param4, param5, param6, UC, UC, UC, param10, 1f, 0.1f, param13);
        }

        private static bool Rule1Filter(GAD state) {
            return state.EC;
        }

        private static bool Rule2Filter(GAD state) {
            return state.HC;
        }

        private static bool Rule3Filter(GAD state) {
            return state.OC && state.FC;
        }

        private static bool Rule4Filter(GAD state) {
            return state.OC && state.KC;
        }

        private static bool Rule5Filter(GAD state) {
            return state.PC;
        }

        private static bool Rule6Filter(GAD state) {
            return state.BC;
        }

        private static bool Rule7Filter(GAD state) {
            return state.CC;
        }

        /// <summary>
        /// Returns false whenever IC is set.
        /// </summary>
        private static bool Rule8Filter(GAD state) {
            return state.DC && !state.IC;
        }

        /// <summary>
        /// Only GAD predicates are cached here, since ERB declares no AZC weight function.
        /// </summary>
        private static System.Func<GAD, bool> cachedRule1Filter;
        private static System.Func<GAD, bool> cachedRule2Filter;
        private static System.Func<GAD, bool> cachedRule3Filter;
        private static System.Func<GAD, bool> cachedRule4Filter;
        private static System.Func<GAD, bool> cachedRule5Filter;
        private static System.Func<GAD, bool> cachedRule6Filter;
        private static System.Func<GAD, bool> cachedRule7Filter;
        private static System.Func<GAD, bool> cachedRule8Filter;
    }
}
