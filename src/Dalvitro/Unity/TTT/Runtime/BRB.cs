/*
 * Configures one JQB variant through the objects passed to its seven overrides. CD attaches eight
 * filter-guarded chains of VHB instances to an HQB. DD through HD each chain integer-and-instance
 * pairs onto the object they receive. ID returns a UFD built from UC and a few literals. The eight
 * filters and two weight functions are static and only read members of their argument. They are
 * wrapped in delegates kept in static fields, so each delegate is created on the first CD call and
 * reused by later calls and by every instance.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class BRB : JQB {
        /// <summary>
        /// Each of the eight blocks follows one pattern: create the static delegate if it is still
        /// null, pass it to WB, then chain instances onto the result. Blocks 5 and 6 also cache a
        /// weight delegate and pass it to IB before chaining.
        /// </summary>
        protected override void CD(HQB rules) {
            HQB step1 = rules;
            // The null check limits allocation to the first CD call; without it every call would
            // create a new Func for each rule.
            if ((object)cachedRule1Filter == null) {
                cachedRule1Filter = new System.Func<GAD, bool>(Rule1Filter);
            }
            // Only this step hands a single instance to BB instead of chaining CB calls with
            // integers.
            step1.WB(cachedRule1Filter).FB.BB((VHB)new BED(1f, HYC.Any));
            HQB step2 = rules;
            if ((object)cachedRule2Filter == null) {
                cachedRule2Filter = new System.Func<GAD, bool>(Rule2Filter);
            }
            // The trailing Nullable<float> holds 0.2f, whereas DRB and ERB pass UC in this
            // position.
            step2.WB(cachedRule2Filter).FB.CB(50, (VHB)new ZDD(UC, HYC.Any)).CB(50, (VHB)new XXC(UC, HYC.Any, true, new System.Nullable<float>(0.2f)));
            HQB step3 = rules;
            if ((object)cachedRule3Filter == null) {
                cachedRule3Filter = new System.Func<GAD, bool>(Rule3Filter);
            }
            // Steps 3 and 4 are mirror images: same integers and constructors, differing only in
            // the filter (BC or CC) and in HYC.Left or HYC.Right. Editing one side without the
            // other breaks that symmetry.
            step3.WB(cachedRule3Filter).FB.CB(15, (VHB)new CYC(UC, UC, HYC.Left)).CB(10, (VHB)new UXC(UC, HYC.Left, new System.Nullable<float>(UC)));
            HQB step4 = rules;
            if ((object)cachedRule4Filter == null) {
                cachedRule4Filter = new System.Func<GAD, bool>(Rule4Filter);
            }
            step4.WB(cachedRule4Filter).FB.CB(15, (VHB)new CYC(UC, UC, HYC.Right)).CB(10, (VHB)new UXC(UC, HYC.Right, new System.Nullable<float>(UC)));
            HQB step5 = rules;
            if ((object)cachedRule5Filter == null) {
                cachedRule5Filter = new System.Func<GAD, bool>(Rule5Filter);
            }
            // Rule5Filter requires BC as Rule3Filter does, plus OC, so every state passing it also
            // passes Rule3Filter; the same holds for Rule6Filter and Rule4Filter.
            HQB.BQB branch5 = step5.WB(cachedRule5Filter);
            if ((object)cachedRule5Weight == null) {
                cachedRule5Weight = new System.Func<AZC, float>(Rule5Weight);
            }
            // CYC gets the literals 0.7f and 1.3f here instead of the UC, UC used in step 3; CRB
            // uses 1f and 2f at this spot.
            branch5.IB(cachedRule5Weight).CB(10, (VHB)new CYC(0.7f, 1.3f, HYC.Left)).CB(10, (VHB)new OYB(UC)).CB(10, (VHB)new MYB(UC));
            HQB step6 = rules;
            if ((object)cachedRule6Filter == null) {
                cachedRule6Filter = new System.Func<GAD, bool>(Rule6Filter);
            }
            HQB.BQB branch6 = step6.WB(cachedRule6Filter);
            if ((object)cachedRule6Weight == null) {
                cachedRule6Weight = new System.Func<AZC, float>(Rule6Weight);
            }
            branch6.IB(cachedRule6Weight).CB(10, (VHB)new CYC(0.7f, 1.3f, HYC.Right)).CB(10, (VHB)new OYB(UC)).CB(10, (VHB)new MYB(UC));
            HQB step7 = rules;
            if ((object)cachedRule7Filter == null) {
                cachedRule7Filter = new System.Func<GAD, bool>(Rule7Filter);
            }
            // KYB(false) is paired with 7 and KYB(true) with 1; DRB uses 8 and ERB 6 for the false
            // case.
            step7.WB(cachedRule7Filter).FB.CB(7, (VHB)new KYB(false)).CB(1, (VHB)new KYB(true));
            HQB step8 = rules;
            if ((object)cachedRule8Filter == null) {
                cachedRule8Filter = new System.Func<GAD, bool>(Rule8Filter);
            }
            // Unlike the FB chains, this step goes through GB with 0.8f, and MYB precedes OYB, the
            // reverse of steps 5 and 6.
            step8.WB(cachedRule8Filter).GB(0.8f).CB(10, (VHB)new MYB(UC)).CB(10, (VHB)new OYB(UC));
        }

        protected override void DD(HQB.CQB options) {
            // DD through HD each chain BB calls, passing an integer and a new instance every time.
            options.BB(30, new UXC(1f, HYC.Any, new System.Nullable<float>(UC)));
        }

        protected override void ED(HQB.DQB options) {
            options.BB(50, new IWC(UC, 3, 5)).BB(10, new AXB(UC, 1, 2));
        }

        protected override void FD(HQB.EQB options) {
            options.BB(30, new LYC(UC, HYC.Any));
        }

        protected override void GD(HQB.GQB options) {
            // OAD is paired with 50 and SXC with 20; DRB and ERB pair both with 50.
            options.BB(50, new OAD()).BB(20, new SXC());
        }

        protected override void HD(HQB.FQB options) {
            // FVC and ZUC receive the same 0.3f and 0.6f literals.
            options.BB(20, new FVC(0.3f, 0.6f)).BB(20, new ZUC(0.3f, 0.6f)).BB(10, new VUC(UC));
        }

        /// <summary>
        /// Each local's name gives its position in the UFD constructor (param10 is the tenth
        /// argument, param13 the thirteenth), so declaration order does not matter. baseFactor 0.8f
        /// fills positions 3, 6, 8 and 10.
        /// </summary>
        protected override UFD ID() {
            float baseFactor = 0.8f;
            UnityEngine.Vector3 origin = new UnityEngine.Vector3(UC, UC, UC);
            float param2 = UC;
            float param3 = baseFactor;
            // Computes 1 - UC, so UC = 0.3f gives 0.7f, and the result turns negative once UC
            // exceeds 1.
            float param4 = 1f - UC;
            float param10 = baseFactor;
            float param5 = UC;
            float param6 = baseFactor;
            float param13 = UC;
            return new UFD(origin, param2, param3, param4, param5, param6, UC, baseFactor, UC, param10, 1f, 0.1f, param13);
        }

        private static bool Rule1Filter(GAD state) {
            return state.EC;
        }

        private static bool Rule2Filter(GAD state) {
            return state.HC;
        }

        private static bool Rule3Filter(GAD state) {
            return state.BC;
        }

        private static bool Rule4Filter(GAD state) {
            return state.CC;
        }

        /// <summary>
        /// Rule5Weight and Rule6Weight have identical bodies returning PB, yet each is cached in
        /// its own field.
        /// </summary>
        private static float Rule5Weight(AZC context) {
            return context.PB;
        }

        private static bool Rule5Filter(GAD state) {
            return state.OC && state.BC;
        }

        private static float Rule6Weight(AZC context) {
            return context.PB;
        }

        private static bool Rule6Filter(GAD state) {
            return state.OC && state.CC;
        }

        private static bool Rule7Filter(GAD state) {
            return state.PC;
        }

        /// <summary>
        /// True only when DC is set and IC is not; a state with both set is rejected.
        /// </summary>
        private static bool Rule8Filter(GAD state) {
            return state.DC && !state.IC;
        }

        /// <summary>
        /// Filled lazily in CD and never reset; null until the first CD call on any BRB instance.
        /// </summary>
        private static System.Func<GAD, bool> cachedRule1Filter;
        private static System.Func<GAD, bool> cachedRule2Filter;
        private static System.Func<GAD, bool> cachedRule3Filter;
        private static System.Func<GAD, bool> cachedRule4Filter;
        private static System.Func<AZC, float> cachedRule5Weight;
        private static System.Func<GAD, bool> cachedRule5Filter;
        private static System.Func<AZC, float> cachedRule6Weight;
        private static System.Func<GAD, bool> cachedRule6Filter;
        private static System.Func<GAD, bool> cachedRule7Filter;
        private static System.Func<GAD, bool> cachedRule8Filter;
    }
}
