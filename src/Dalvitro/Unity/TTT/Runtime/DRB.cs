/*
 * Configures a JQB variant whose rule layout differs from BRB and CRB. In CD, steps 3 and 4
 * combine OC with FC or KC and go through GB(0.4f). Step 5 is the KYB pair guarded by PC, and
 * steps 6 and 7 are the Left and Right UXC and CYC pairs guarded by BC and CC. Only step 8 has a
 * weight function, which scales WB by 0.8f. DD through HD register larger option sets, several
 * with empty Nullable<float> arguments. Delegates are cached in static fields on first use.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class DRB : JQB {
        /// <summary>
        /// Nine cached delegates back the eight steps: eight filters plus one weight function for
        /// step 8.
        /// </summary>
        protected override void CD(HQB rules) {
            HQB step1 = rules;
            // The Func is created only while the static field is null, so repeated CD calls
            // allocate no new delegates.
            if ((object)cachedRule1Filter == null) {
                cachedRule1Filter = new System.Func<GAD, bool>(Rule1Filter);
            }
            step1.WB(cachedRule1Filter).FB.BB((VHB)new BED(1f, HYC.Any));
            HQB step2 = rules;
            if ((object)cachedRule2Filter == null) {
                cachedRule2Filter = new System.Func<GAD, bool>(Rule2Filter);
            }
            // The nullable argument to XXC holds UC here rather than BRB's and CRB's 0.2f.
            step2.WB(cachedRule2Filter).FB.CB(50, (VHB)new ZDD(UC, HYC.Any)).CB(50, (VHB)new XXC(UC, HYC.Any, true, new System.Nullable<float>(UC)));
            HQB step3 = rules;
            if ((object)cachedRule3Filter == null) {
                cachedRule3Filter = new System.Func<GAD, bool>(Rule3Filter);
            }
            // Steps 3 and 4 are identical apart from the filter, so a state with OC, FC and KC all
            // set passes both.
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
            // KYB(false) is paired with 8 and KYB(true) with 1; ERB uses 6 and 1.
            step5.WB(cachedRule5Filter).FB.CB(8, (VHB)new KYB(false)).CB(1, (VHB)new KYB(true));
            HQB step6 = rules;
            if ((object)cachedRule6Filter == null) {
                cachedRule6Filter = new System.Func<GAD, bool>(Rule6Filter);
            }
            // UXC comes first with 20 and CYC second with 10, the reverse order and different
            // integers from BRB's steps 3 and 4; step 7 mirrors this with HYC.Right.
            step6.WB(cachedRule6Filter).FB.CB(20, (VHB)new UXC(UC, HYC.Left, new System.Nullable<float>(UC))).CB(10, (VHB)new CYC(UC, UC, HYC.Left));
            HQB step7 = rules;
            if ((object)cachedRule7Filter == null) {
                cachedRule7Filter = new System.Func<GAD, bool>(Rule7Filter);
            }
            step7.WB(cachedRule7Filter).FB.CB(20, (VHB)new UXC(UC, HYC.Right, new System.Nullable<float>(UC))).CB(10, (VHB)new CYC(UC, UC, HYC.Right));
            HQB step8 = rules;
            if ((object)cachedRule8Filter == null) {
                cachedRule8Filter = new System.Func<GAD, bool>(Rule8Filter);
            }
            // The only step in this class that goes through IB; its filter is the DC-and-not-IC
            // test used in all four classes.
            HQB.BQB branch8 = step8.WB(cachedRule8Filter);
            if ((object)cachedRule8Weight == null) {
                cachedRule8Weight = new System.Func<AZC, float>(Rule8Weight);
            }
            branch8.IB(cachedRule8Weight).CB(10, (VHB)new MYB(UC)).CB(10, (VHB)new OYB(UC));
        }

        protected override void DD(HQB.CQB options) {
            // Three entries, each paired with 10; SWC receives a Nullable<float> holding UC.
            options.BB(10, new UXC(UC, HYC.Any, new System.Nullable<float>(UC))).BB(10, new SWC(UC, new System.Nullable<float>(UC))).BB(10, new CYC(UC, 1f, HYC.Any));
        }

        protected override void ED(HQB.DQB options) {
            // MWC receives default(Nullable<float>), which has no value, where CRB passes UC.
            options.BB(30, new EUC()).BB(20, new XWB()).BB(10, new MWC(UC, 3, 5, default(System.Nullable<float>))).BB(10, new IWC(UC, 3, 5));
        }

        protected override void FD(HQB.EQB options) {
            // Six entries; the SWC, XXC and JYC calls pass default(Nullable<float>), so each
            // receives a Nullable whose HasValue is false.
            options.BB(30, new XDD(UC, HYC.Any)).BB(30, new SWC(UC, default(System.Nullable<float>))).BB(20, new CYC(UC, 0.8f, HYC.Any)).BB(20, new XXC(UC, HYC.Any, true, default(System.Nullable<float>))).BB(10, new FYC(UC, HYC.Any)).BB(10, new JYC(UC, HYC.Any, true, default(System.Nullable<float>)));
        }

        protected override void GD(HQB.GQB options) {
            options.BB(50, new OAD()).BB(50, new SXC());
        }

        protected override void HD(HQB.FQB options) {
            // RVC and VUC each appear twice: once with 0.4f–0.8f or 0.5f–0.9f, and once with 1f,
            // 1f paired with the integer 2.
            options.BB(35, new PUC(0.4f, 0.8f)).BB(30, new RVC(0.4f, 0.8f)).BB(20, new NVC(0.6f, 0.8f)).BB(20, new VUC(0.5f, 0.9f)).BB(20, new ZUC(0.6f, 1f)).BB(15, new JVC(UC, 1f)).BB(2, new RVC(1f, 1f)).BB(2, new VUC(1f, 1f));
        }

        /// <summary>
        /// Several positions take literals instead of UC: param2, param4 and param13 are 1f, and
        /// param6 is 0.7f.
        /// </summary>
        protected override UFD ID() {
            UnityEngine.Vector3 origin = new UnityEngine.Vector3(UC, UC, UC);
            float param2 = 1f;
            float param3 = UC;
            float param4 = 1f;
            float param10 = UC;
            float param5 = UC;
            float param6 = 0.7f;
            float param13 = 1f;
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
        /// Scales WB by 0.8f, so WB = 2.5f yields 2f and a negative WB stays negative.
        /// </summary>
        private static float Rule8Weight(AZC context) {
            return context.WB * 0.8f;
        }

        /// <summary>
        /// Matches the step-8 filter in BRB, CRB and ERB.
        /// </summary>
        private static bool Rule8Filter(GAD state) {
            return state.DC && !state.IC;
        }

        /// <summary>
        /// Only cachedRule8Weight holds an AZC delegate; every other field holds a GAD predicate.
        /// </summary>
        private static System.Func<GAD, bool> cachedRule1Filter;
        private static System.Func<GAD, bool> cachedRule2Filter;
        private static System.Func<GAD, bool> cachedRule3Filter;
        private static System.Func<GAD, bool> cachedRule4Filter;
        private static System.Func<GAD, bool> cachedRule5Filter;
        private static System.Func<GAD, bool> cachedRule6Filter;
        private static System.Func<GAD, bool> cachedRule7Filter;
        private static System.Func<AZC, float> cachedRule8Weight;
        private static System.Func<GAD, bool> cachedRule8Filter;
    }
}
