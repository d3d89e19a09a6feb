/*
 * Configures the MRB subclass of JQB: its overrides fill the objects the base class hands in with
 * chained constructor calls, and ID returns a UFD of fixed numbers. Its two OC chains are gated by
 * GB(0.6f) rather than the IB(s => s.PB) used in the other three classes.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class MRB : JQB
    {
        protected override void CD(HQB actionRuleSet)
        {
            actionRuleSet
                .WB(w=>w.EC)
                .FB
                .BB(new BED( 1f, HYC.Any));

            actionRuleSet
                .WB(w => w.HC)
                .FB
                .CB(50, new ZDD(0.5f, HYC.Any))
                .CB(50 , new XXC(0.5f , HYC.Any , true , 0.2f));

            // The chain starts fresh from actionRuleSet like every statement here, so with OC and
            // BC both true this chain and the BC-only chain below both match.
            actionRuleSet
                .WB(w => w.OC&&w.BC)
                .GB(0.6f)
                .CB(10, new CYC(1f, 1f, HYC.Left))
                .CB(10, new OYB(0.5f))
                .CB(10, new MYB(0.5f));

            actionRuleSet
                .WB(w => w.OC&&w.CC)
                .GB(0.6f)
                .CB(10, new CYC(1f, 1f, HYC.Right))
                .CB(10, new OYB(0.5f))
                .CB(10, new MYB(0.5f));

            // The same KYB type twice, distinguished by its bool argument, with leading integers 7
            // and 1.
            actionRuleSet
                .WB(w => w.PC)
                .FB
                .CB(7, new KYB( false))
                .CB(1, new KYB(true));

            actionRuleSet
                .WB(w => w.BC)
                .FB
                .CB(20, new UXC(0.5f, HYC.Left, 0.5f))
                .CB(10, new CYC(0.5f, 0.3f, HYC.Left));

            actionRuleSet
                .WB(w => w.CC)
                .FB
                .CB(20, new UXC(0.5f, HYC.Right, 0.5f))
                .CB(10, new CYC(0.5f, 0.3f, HYC.Right));

            // 0.3f here against 0.5f for the same ZB chain in LRB.
            actionRuleSet
                .WB(w => w.ZB)
                .GB(0.3f)
                .BB(new GXB(1f));

            actionRuleSet
                .WB(w => w.DC&&!w.IC)
                .GB(0.2f)
                .CB(10, new MYB(0.5f))
                .CB(10, new OYB(0.5f));
        }

        protected override void DD(HQB.CQB gameMainRuleset)
        {
            gameMainRuleset
                .BB(10, new UXC(1f, HYC.Any, 0.5f))
                .BB(10, new SWC(1f, 0.5f));
        }

        protected override void ED(HQB.DQB gameActionRuleset)
        {
            // MWC and CXC share the leading integer 60; CXC takes only the integer pair 3, 5,
            // without MWC's leading float.
            gameActionRuleset
                .BB(60, new MWC(0.5f, 3, 5))
                .BB(60, new CXC(3, 5))
                .BB(10, new AXB(0.5f, 1, 2));
        }

        protected override void FD(HQB.EQB gameyfRuleset)
        {
            // The CYC entry passes four arguments, an extra 0.8f before HYC.Any, and XXC's final
            // float is 0.1f here against 0.2f in the HC chain above.
            gameyfRuleset
                .BB(15, new CYC(0.5f, 0.5f, 0.8f, HYC.Any))
                .BB(15, new OWC(0.5f, 0.5f))
                .BB(10, new JYC(0.5f, HYC.Any))
                .BB(10, new XXC(0.5f, HYC.Any,true,0.1f));
        }

        protected override void GD(HQB.GQB badThings)
        {
            badThings.BB(50, new OAD())
                     .BB(50, new SXC());

        }

        protected override void HD(HQB.FQB moveAction)
        {
            // Identical to LRB's list, PUC(0.6f, 0.9f) first and then the same seven entries as
            // JRB and KRB; the eight leading integers add to 144.
            moveAction.BB(35, new PUC(0.6f, 0.9f))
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
        /// Arguments go to UFD by position; past the Vector3 all twelve are floats, so a misordered
        /// pair would compile unnoticed.
        /// </summary>
        protected override UFD ID()
        {
            Vector3 targetForwardControlVector = new Vector3(0.5f, 0.5f, 0.5f);
            float detectionRadiusValue = 0.5f;
            float redNormalDetectionRadiusValue = 0.5f;
            // Constant 1.0f - 0.5f, folded to 0.5f.
            float searchAgentSpeed = 1.0f - 0.5f;
            float redOneClickDetectionRadiusValue = 0.5f;
            // 0.875f matches JRB; KRB uses 0.375f and LRB 0.75f.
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
