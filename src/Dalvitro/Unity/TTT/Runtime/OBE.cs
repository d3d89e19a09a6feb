/*
 * Pairs the left and right meters built on one panel. CB is the only way to create one, and DB and
 * EB forward a value to each meter.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OBE
    {
        private readonly JBE leftMeter;
        private readonly MBE rightMeter;

        private OBE(JBE left, MBE right)
        {
            leftMeter = left;
            rightMeter = right;
            // Both meters start at 1. FB yields 0 for the first bar, the middle and last bars get
            // 0, and the edge gets RM(0f) and YJ.OB 0.5.
            DB();
            EB();
        }

        public static OBE CB(OD dynamicPerformance, HM coinSFX)
        {
            JBE l = new JBE(dynamicPerformance, coinSFX);
            MBE r = new MBE(dynamicPerformance, coinSFX);
            FK.DB(FK.HB(dynamicPerformance, "powerFill"), coinSFX);
            return new OBE(l, r);
        }

        public void DB(float val = 1f)
        {
            leftMeter.GB(val);
        }

        public void EB(float val = 1f)
        {
            rightMeter.GB(val);
        }
    }
}
