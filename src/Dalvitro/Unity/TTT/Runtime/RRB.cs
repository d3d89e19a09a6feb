/*
 * Supplies one configuration for the JQB hooks. Each override fills the builder it is given with
 * entries built from literal numbers and the inherited UC, and ID returns a UFD of movement and
 * rotation values. In CD, every builder.WB call takes a predicate over a state s and chains
 * integer-tagged entries onto it.
 */
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RRB : JQB
    {
        protected override void BD(HQB.UPB builder)
        {
            builder.BB(1, new WHB(UC, 4));
        }

        protected override void CD(HQB builder)
        {
            builder.WB(s => s.EC).FB.BB(new BED(1.2f, HYC.Any));
            builder.WB(s => s.HC).FB.CB(50, new UXC(0.5f, HYC.Any, null)).CB(50, new EXB(UC, 3, 5)).CB(30, new ZDD(1f, HYC.Any));
            builder.WB(s => s.IC).GB(0.2f).BB(new EXB(UC, 3, 6));
            // The OC && BC and OC && CC groups mirror each other and differ only in HYC.Left
            // versus HYC.Right. The BC and CC groups below are mirrored the same way, so keep both
            // sides in step when editing one.
            builder.WB(s => s.OC && s.BC).IB(w => w.PB * 0.9f).CB(10, new UXC(UC, HYC.Left, 1.2f)).CB(10, new CYC(0.7f, 2.8f, HYC.Left)).CB(10, new OYB(UC)).CB(10, new MYB(UC));
            builder.WB(s => s.OC && s.CC).IB(w => w.PB * 0.9f).CB(10, new UXC(UC, HYC.Right, 1.2f)).CB(10, new CYC(0.7f, 2.8f, HYC.Right)).CB(10, new OYB(UC)).CB(10, new MYB(UC));
            builder.WB(s => s.BC).FB.CB(15, new UXC(UC, HYC.Left, 1.3f)).CB(10, new UXC(UC, HYC.Right, 1.6f)).CB(5, new CYC(1f, 1f, HYC.Left));
            builder.WB(s => s.CC).FB.CB(15, new UXC(UC, HYC.Right, 1.3f)).CB(10, new UXC(UC, HYC.Left, 1.6f)).CB(5, new CYC(1f, 1f, HYC.Right));
            // The integer tags split nine to one between KYB(false) and KYB(true).
            builder.WB(s => s.PC).IB(w => w.PB * 0.7f).CB(9, new KYB(false)).CB(1, new KYB(true));
            builder.WB(s => s.DC).IB(w => w.WB * 0.9f).CB(10, new MYB(UC)).CB(10, new OYB(UC));
        }

        protected override void DD(HQB.CQB builder)
        {
            // UXC and SWC appear at 1.4, 1.7 and 2, and JYC at 1.4 and 1.7, each with smaller tags
            // as the float rises; the tags total 105.
            builder.BB(30, new UXC(UC, HYC.Any, 1.4f)).BB(20, new JYC(UC, HYC.Any, true, 1.4f)).BB(15, new SWC(UC, 1.4f)).BB(10, new UXC(UC, HYC.Any, 1.7f)).BB(10, new SWC(UC, 1.7f)).BB(10, new JYC(UC, HYC.Any, true, 1.7f)).BB(5, new UXC(UC, HYC.Any, 2f)).BB(5, new SWC(UC, 2f));
        }

        protected override void ED(HQB.DQB builder)
        {
            builder.BB(20, new CXC(3, 6)).BB(20, new MWC(UC, 3, 7, 1f)).BB(10, new IWC(UC, 2, 5)).BB(10, new EXB(UC, 3, 6));
        }

        protected override void FD(HQB.EQB builder)
        {
            builder.BB(30, new CYC(UC, 1f, 1f, HYC.Any)).BB(20, new XXC(UC, HYC.Any, true, 1.1f)).BB(20, new JYC(UC, HYC.Any, true, 1.1f)).BB(20, new SWC(UC, 1.1f)).BB(5, new SWC(UC, 0.7f));
        }

        protected override void GD(HQB.GQB builder)
        {
            builder.BB(50, new OAD()).BB(30, new SXC());
        }

        protected override void HD(HQB.FQB builder)
        {
            builder.BB(40, new PUC(0.4f, 1f)).BB(40, new NVC(0.4f, 1f)).BB(40, new VUC(0f, 1f)).BB(10, new RVC(0.4f, 1f)).BB(7, new ZUC(0.4f, 1f)).BB(7, new JVC(0.4f, 1f));
        }

        protected override UFD ID()
        {
            var unitScale = new UnityEngine.Vector3(2f, 2f, 2f);
            float speedMin = UC;
            float speedMax = UC;
            float stuckDuration = 0.05f;
            float cornerRotationSpeed = UC;
            float rotationDuration = UC;
            float cornerRotationDuration = UC;
            float cornerRotationIterval = 0.6f;
            float faceRotationDuringStuck = UC;
            float moveDurationWithBall = UC;
            float lookAtMovementScale = UC;
            float kickOffForce = 1.5f;
            // Arguments go by position in a different order from the locals above:
            // rotationDuration is fifth, the literal 100f ninth and cornerRotationSpeed tenth. The
            // local names only label the slots, so reordering the declarations changes nothing,
            // but reordering the arguments does.
            return new UFD(
                    unitScale,
                    speedMin,
                    speedMax,
                    stuckDuration,
                    rotationDuration,
                    cornerRotationDuration,
                    moveDurationWithBall,
                    lookAtMovementScale,
                    100f,
                    cornerRotationSpeed,
                    kickOffForce,
                    cornerRotationIterval,
                    faceRotationDuringStuck
                    );
        }
    }
}
