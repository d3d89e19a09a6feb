/*
 * Configures one JQB subclass purely through overrides: each protected method is handed an object
 * by the base class and fills it with fluent chains of constructor calls, and ID returns a UFD
 * built from fixed numbers. The class has no fields, so it differs from its sibling classes only
 * in the objects, leading integers and floats it passes. When the overrides run is decided outside
 * this class.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JRB : JQB
    {
        /// <summary>
        /// Each statement restarts from actionRuleSet, so every condition lambda stands alone, and
        /// conditions can overlap: a state with OC and BC both true satisfies the OC &amp;&amp; BC
        /// chain and also the BC-only chain below.
        /// </summary>
        protected override void CD(HQB actionRuleSet)
        {
            actionRuleSet
                .WB(w => w.EC)
                .FB
                .BB(new BED(1f, HYC.Any));

            actionRuleSet
                .WB(w => w.HC)
                .FB
                .CB(50, new ZDD(0.5f, HYC.Any))
                .CB(50, new XXC(0.5f, HYC.Any, true, 0.2f));

            // Mirrors the next statement except for HYC.Left versus HYC.Right; CYC's second
            // argument is 2f here, where the other three classes pass 1f.
            actionRuleSet
                .WB(w => w.OC && w.BC)
                .IB(s => s.PB)
                .CB(10, new CYC(1f, 2f, HYC.Left))
                .CB(10, new OYB(0.5f))
                .CB(10, new MYB(0.5f));

            actionRuleSet
                .WB(w => w.OC && w.CC)
                .IB(s => s.PB)
                .CB(10, new CYC(1f, 2.0f, HYC.Right))
                .CB(10, new OYB(0.5f))
                .CB(10, new MYB(0.5f));

            // One KYB type, registered twice and told apart only by its bool argument, with
            // leading integers 7 and 1.
            actionRuleSet
                .WB(w => w.PC)
                .FB
                .CB(7, new KYB(false))
                .CB(1, new KYB(true));

            actionRuleSet
                .WB(w => w.BC)
                .FB
                .CB(15, new CYC(0.5f, 0.5f, HYC.Left))
                .CB(10, new UXC(0.5f, HYC.Left, 0.5f));

            actionRuleSet
                .WB(w => w.CC)
                .FB
                .CB(15, new CYC(0.5f, 0.5f, HYC.Right))
                .CB(10, new UXC(0.5f, HYC.Right, 0.5f));

            // This KC chain appears in no other class; its 0.7f is passed both to GB and as UXC's
            // last argument.
            actionRuleSet
                .WB(w => w.KC)
                .GB(0.7f)
                .CB(10, new UXC(1f, HYC.Any, 0.7f));

            // Needs DC true and IC false, since !w.IC rejects any state where IC is set.
            actionRuleSet
                .WB(w => w.DC && !w.IC)
                .GB(0.4f)
                .CB(10, new MYB(0.5f))
                .CB(10, new OYB(0.5f));
        }

        protected override void DD(HQB.CQB gameMainRuleset)
        {
            gameMainRuleset
                .BB(20, new OWC(1f, 0.5f))
                .BB(10, new IXB(1f, 0.15f, 0.3f, HYC.Any, 0.3f))
                .BB(10, new UXC(1f, HYC.Any, 0.5f))
                .BB(10, new SWC(1f, 0.5f));
        }

        protected override void ED(HQB.DQB gameActionRuleset)
        {
            gameActionRuleset
                .BB(10, new XWB())
                .BB(10, new GXC(0.5f, 4, 6))
                .BB(10, new MWC(0.5f, 2, 4));
        }

        protected override void FD(HQB.EQB gameyfRuleset)
        {
            gameyfRuleset
                .BB(20, new SWC(0.5f))
                .BB(20, new XXC(0.5f, HYC.Any))
                .BB(20, new JYC(0.5f, HYC.Any))
                .BB(20, new FYC(0.5f, HYC.Any))
                .BB(20, new CYC(0.5f, 0.5f, HYC.Any));
        }

        protected override void GD(HQB.GQB badThings)
        {
            badThings.BB(50, new OAD())
                     .BB(50, new SXC());
        }

        protected override void HD(HQB.FQB moveAction)
        {
            // RVC and VUC each appear twice, the (1f, 1f) copies carrying the smallest leading
            // integer, 2; all eight leading integers add to 144.
            moveAction.BB(35, new PUC(0.4f, 0.8f))
                      .BB(30, new RVC(0.4f, 0.8f))
                      .BB(20, new NVC(0.6f, 0.8f))
                      .BB(20, new VUC(0.5f, 0.9f))
                      .BB(20, new ZUC(0.6f, 1f))
                      .BB(15, new JVC(0.5f, 1f))
                      .BB(2, new RVC(1f, 1f))
                      .BB(2, new VUC(1f, 1f));
        }
        #region for AI Parameters


        /// <summary>
        /// UFD takes these thirteen values by position and all but the Vector3 are floats, so
        /// swapping two float arguments would still compile; the order in the return must match
        /// UFD's parameter order.
        /// </summary>
        protected override UFD ID()
        {
            Vector3 targetForwardControlVector = new Vector3(0.5f, 0.5f, 0.5f);
            float detectionRadiusValue = 0.5f;
            float redNormalDetectionRadiusValue = 0.5f;
            // 1.0f - 0.5f is a constant expression folded to 0.5f.
            float searchAgentSpeed = 1.0f - 0.5f;
            float redOneClickDetectionRadiusValue = 0.5f;
            float ernieMonsterWaitforSeconds = 0.875f;
            float zoneSize = 0.5f;
            float waitingZoneSize = 0.5f;
            float captureResponseClearRadius = 0.5f;
            float barWidth = 0.5f;
            float objectionHeight = 1f;
            float searchAgentAcceleration = 0.1f;
            float skinsinkerMonsterWaitingSeconds = 0.5f;

            return new UFD(targetForwardControlVector,
                                     detectionRadiusValue,
                                     redNormalDetectionRadiusValue,
                                     searchAgentSpeed,
                                     redOneClickDetectionRadiusValue,
                                     ernieMonsterWaitforSeconds,
                                     zoneSize,
                                     waitingZoneSize,
                                     captureResponseClearRadius,
                                     barWidth,
                                     objectionHeight,
                                     searchAgentAcceleration,
                                     skinsinkerMonsterWaitingSeconds);
        }
        #endregion
    }
}
