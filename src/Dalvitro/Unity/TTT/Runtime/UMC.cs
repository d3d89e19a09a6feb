/*
 * Extension methods that register input detectors on an LB chain under fixed string keys and
 * return the same chain so calls can be linked. EB, FB, GB and HB each build a condition object
 * and add it through the chain's HB. IB through MB pass only a detector key to the chain's JB, KB
 * or LB methods. The key strings tie the adding calls to these later calls.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public static class UMC
    {
        /// <summary>
        /// These keys link a registration to the later JB, KB and LB calls, so a mismatch between
        /// them would target a different or missing detector.
        /// </summary>
        private const string HumanBatDetector = "HumanBatInputDetector";
        private const string WorldDetector = "WorldInputDetector";
        private const string GuiDetector = "GuiInputDetector";
        private const string LabelDetector = "LabelInputDetector";

        /// <summary>
        /// Builds a KB condition from the GUI object, its FS value, VK.IB applied to its PL, and an
        /// FB wrapping its FN() result, then registers it under the GUI key.
        /// </summary>
        public static LB EB(this LB aChain, WL aGui)
        {
            var condition = new KB(
                aGui,
                aGui.FS,
                VK.IB(
                    aGui.PL
                ),
                new FB(
                    aGui.FN()
                ),
                true
            );
            // This calls the chain's own two-argument HB method, not the one-argument HB extension
            // in this class.
            aChain.HB(
                GuiDetector,
                condition
            );

            return aChain;
        }

        public static LB FB(this LB aChain, QD aBat)
        {
            var condition = new GS(
                aBat,
                true
            );
            aChain.HB(
                HumanBatDetector,
                condition
            );

            return aChain;
        }

        public static LB GB(this LB aChain)
        {
            var condition = new IB(true);
            aChain.HB(
                LabelDetector,
                condition
            );

            return aChain;
        }

        public static LB HB(this LB aChain)
        {
            // The world object is read from LLD.HLD.EB when this runs. Where the GUI variant
            // passes aGui.FS, this condition passes a fixed 20 and uses VK.CB.
            var world = LLD.HLD.EB;
            var condition = new KB(
                world,
                20,
                VK.CB,
                new EB(),
                true
            );
            aChain.HB(
                WorldDetector,
                condition
            );

            return aChain;
        }

        /// <summary>
        /// IB through MB only act on the human bat and world keys; this class has no matching
        /// shortcut for the GUI or label detectors.
        /// </summary>
        public static LB IB(
            this LB aChain
        )
        {
            aChain.JB(
                HumanBatDetector
            );

            return aChain;
        }

        public static LB JB(
            this LB aChain
        )
        {
            aChain.JB(
                WorldDetector
            );

            return aChain;
        }

        public static LB KB(
            this LB aChain
        )
        {
            aChain.KB(
                HumanBatDetector
            );

            return aChain;
        }

        /// <summary>
        /// Inside this method, aChain.KB resolves to the chain's own method that takes a key
        /// string, not to the KB extension here, because that extension takes no string argument;
        /// so the call does not recurse.
        /// </summary>
        public static LB LB(
            this LB aChain
        )
        {
            aChain.KB(
                WorldDetector
            );

            return aChain;
        }

        public static LB MB(
            this LB aChain
        )
        {
            aChain.LB(
                HumanBatDetector
            );

            return aChain;
        }
    }
}
