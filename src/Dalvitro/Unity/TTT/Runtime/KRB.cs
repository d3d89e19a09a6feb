/*
 * Configures the KRB subclass of JQB: each protected override fills the object the base class
 * passes in with fluent chains of constructor calls, and ID returns a UFD of fixed numbers.
 * Nothing is stored or read here, so the behaviour lies entirely in which objects, leading
 * integers and floats are chosen.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class KRB : JQB
    {
        /// <summary>
        /// Statements are independent chains on the same actionRuleSet, and their conditions can
        /// overlap; with OC and CC both true, both the OC &amp;&amp; CC chain and the CC-only chain
        /// match.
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

            actionRuleSet
                .WB(w => w.OC && w.BC)
                .IB(s => s.PB)
                .CB(10, new CYC(1f, 1f, HYC.Left))
                .CB(10, new OYB(0.5f))
                .CB(10, new MYB(0.5f));

            actionRuleSet
                .WB(w => w.OC && w.CC)
                .IB(s => s.PB)
                .CB(10, new CYC(1f, 1f, HYC.Right))
                .CB(10, new OYB(0.5f))
                .CB(10, new MYB(0.5f));

            actionRuleSet
                .WB(w => w.PC)
                .FB
                .CB(7, new KYB(false))
                .CB(1, new KYB(true));

            // Unlike JRB, UXC comes first here with leading integer 20 and CYC follows with 10;
            // the CC chain below mirrors this with HYC.Right.
            actionRuleSet
                .WB(w => w.BC)
                .FB
                .CB(20, new UXC(0.5f, HYC.Left, 0.5f))
                .CB(10, new CYC(0.5f, 0.5f, HYC.Left));

            actionRuleSet
                .WB(w => w.CC)
                .FB
                .CB(20, new UXC(0.5f, HYC.Right, 0.5f))
                .CB(10, new CYC(0.5f, 0.5f, HYC.Right));

            // The one condition in any of these classes that reads XB, joined to DC with &&, so
            // both must be true.
            actionRuleSet
                .WB(w => w.DC && w.XB)
                .GB(0.5f)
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
            // IWC takes a float and the integers 3 and 5; its leading integer 40 is four times
            // XWB's 10.
            gameActionRuleset
                .BB(40, new IWC(0.5f, 3, 5))
                .BB(10, new XWB());
        }

        protected override void FD(HQB.EQB gameyfRuleset)
        {
            // A single IXB entry; its five arguments differ from JRB's IXB only in 0.2f for the
            // second and 0.4f for the last.
            gameyfRuleset
                .BB(20, new IXB(1f, 0.2f, 0.3f, HYC.Any, 0.4f));
        }

        protected override void GD(HQB.GQB badThings)
        {
            badThings.BB(50, new OAD())
                     .BB(50, new SXC());

        }

        protected override void HD(HQB.FQB moveAction)
        {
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


        protected override UFD ID()
        {
            Vector3 targetForwardControlVector = new Vector3(0.5f, 0.5f, 0.5f);
            float detectionRadiusValue = 0.5f;
            float redNormalDetectionRadiusValue = 0.5f;
            // Folds to 0.5f at compile time.
            float searchAgentSpeed = 1.0f - 0.5f;
            float redOneClickDetectionRadiusValue = 0.5f;
            // 0.375f here, against 0.875f in JRB and MRB and 0.75f in LRB.
            float ernieMonsterWaitforSeconds = 0.375f;
            float zoneSize = 0.5f;
            // waitingZoneSize is 0.3f in this class alone; the other three pass 0.5f.
            float waitingZoneSize = 0.3f;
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
