/*
 * Follows BRB's configuration scheme with the same eight filters, the same two PB-reading weight
 * functions and the same lazily cached static delegates. Its constants and option sets differ:
 * steps 5 and 6 of CD use CYC bounds 1f and 2f, and step 8 passes 0.4f to GB. ID passes UC
 * wherever BRB passes 0.8f. DD through HD chain integer-and-instance pairs onto the object they
 * receive, and ID returns a UFD assembled from UC and a few literals.
 */
namespace Dalvitro.Unity.TTT.Runtime {
    public sealed class CRB : JQB {
        /// <summary>
        /// These delegate fields are private statics of CRB, so this cache is separate from BRB's
        /// even though the methods have identical bodies.
        /// </summary>
        protected override void CD(HQB rules) {
            HQB step1 = rules;
            // The Func is allocated only while the field is null, so only the first CD call
            // allocates; later calls reuse the stored delegate.
            if ((object)cachedRule1Filter == null) {
                cachedRule1Filter = new System.Func<GAD, bool>(Rule1Filter);
            }
            step1.WB(cachedRule1Filter).FB.BB((VHB)new BED(1f, HYC.Any));
            HQB step2 = rules;
            if ((object)cachedRule2Filter == null) {
                cachedRule2Filter = new System.Func<GAD, bool>(Rule2Filter);
            }
            step2.WB(cachedRule2Filter).FB.CB(50, (VHB)new ZDD(UC, HYC.Any)).CB(50, (VHB)new XXC(UC, HYC.Any, true, new System.Nullable<float>(0.2f)));
            HQB step3 = rules;
            if ((object)cachedRule3Filter == null) {
                cachedRule3Filter = new System.Func<GAD, bool>(Rule3Filter);
            }
            // Steps 3 and 4 differ only in the filter (BC or CC) and the HYC side; both pass the
            // integers 15 and 10.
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
            // The value WB returns is kept as an HQB.BQB so that IB can be called on it once the
            // weight delegate is cached.
            HQB.BQB branch5 = step5.WB(cachedRule5Filter);
            if ((object)cachedRule5Weight == null) {
                cachedRule5Weight = new System.Func<AZC, float>(Rule5Weight);
            }
            // CYC, OYB and MYB are all paired with 10; OYB and MYB both receive UC.
            branch5.IB(cachedRule5Weight).CB(10, (VHB)new CYC(1f, 2f, HYC.Left)).CB(10, (VHB)new OYB(UC)).CB(10, (VHB)new MYB(UC));
            HQB step6 = rules;
            if ((object)cachedRule6Filter == null) {
                cachedRule6Filter = new System.Func<GAD, bool>(Rule6Filter);
            }
            HQB.BQB branch6 = step6.WB(cachedRule6Filter);
            if ((object)cachedRule6Weight == null) {
                cachedRule6Weight = new System.Func<AZC, float>(Rule6Weight);
            }
            branch6.IB(cachedRule6Weight).CB(10, (VHB)new CYC(1f, 2f, HYC.Right)).CB(10, (VHB)new OYB(UC)).CB(10, (VHB)new MYB(UC));
            HQB step7 = rules;
            if ((object)cachedRule7Filter == null) {
                cachedRule7Filter = new System.Func<GAD, bool>(Rule7Filter);
            }
            step7.WB(cachedRule7Filter).FB.CB(7, (VHB)new KYB(false)).CB(1, (VHB)new KYB(true));
            HQB step8 = rules;
            if ((object)cachedRule8Filter == null) {
                cachedRule8Filter = new System.Func<GAD, bool>(Rule8Filter);
            }
            // 0.4f is half of BRB's 0.8f for the same step; the MYB and OYB entries after it match
            // BRB.
            step8.WB(cachedRule8Filter).GB(0.4f).CB(10, (VHB)new MYB(UC)).CB(10, (VHB)new OYB(UC));
        }

        protected override void DD(HQB.CQB options) {
            // Uses the four-argument CYC overload (1f, 1f, 1.5f) before UXC, whereas BRB's DD adds
            // only UXC.
            options.BB(30, new CYC(1f, 1f, 1.5f, HYC.Any)).BB(10, new UXC(1f, HYC.Any, new System.Nullable<float>(UC)));
        }

        protected override void ED(HQB.DQB options) {
            // EUC takes no constructor arguments; MWC gets UC, 2, 4 and a Nullable<float> holding
            // UC.
            options.BB(30, new EUC()).BB(25, new MWC(UC, 2, 4, new System.Nullable<float>(UC))).BB(10, new AXB(UC, 1, 2));
        }

        protected override void FD(HQB.EQB options) {
            options.BB(30, new CYC(UC, 0.4f, 0.8f, HYC.Any));
        }

        protected override void GD(HQB.GQB options) {
            // Adds a single HUC instance, unlike the OAD and SXC pair in the other three classes.
            options.BB(50, new HUC());
        }

        protected override void HD(HQB.FQB options) {
            // Four entries paired with 15, 15, 15 and 10; ZUC and FVC share the 0.3f and 0.6f
            // literals.
            options.BB(15, new ZUC(0.3f, 0.6f)).BB(15, new VUC(UC)).BB(15, new JVC(0.4f, 1f)).BB(10, new FVC(0.3f, 0.6f));
        }

        /// <summary>
        /// Positions 3, 6, 8 and 10, which BRB fills with 0.8f, take UC here; positions 11 and 12
        /// stay at 1f and 0.1f. param4 is 1 - UC, so UC = 0.2f gives 0.8f.
        /// </summary>
        protected override UFD ID() {
            UnityEngine.Vector3 origin = new UnityEngine.Vector3(UC, UC, UC);
            float param2 = UC;
            float param3 = UC;
            float param4 = 1f - UC;
            float param10 = UC;
            float param5 = UC;
            float param6 = UC;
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
            return state.BC;
        }

        private static bool Rule4Filter(GAD state) {
            return state.CC;
        }

        private static float Rule5Weight(AZC context) {
            return context.PB;
        }

        /// <summary>
        /// Adds OC to Rule3Filter's BC test, so it matches only a subset of the states Rule3Filter
        /// accepts; Rule6Filter relates to Rule4Filter the same way.
        /// </summary>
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
        /// Rejects every state where IC is set, whatever DC holds.
        /// </summary>
        private static bool Rule8Filter(GAD state) {
            return state.DC && !state.IC;
        }

        /// <summary>
        /// Lazily assigned in CD and never reset, so they outlive every CRB instance.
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
