/*
 * Provides JD, which creates a JBG and fills it with an order, a default EAG, a new MAG and the
 * results of two callbacks.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JBG : VZF
    {
        public JBG()
        {
        }

        public static VZF JD(int providerOrder, Func<VZF, Boolean> condition,
            Func<VZF, IAG> factory)
        {
            var vastTagInfo = new JBG();

            vastTagInfo.XC = default(UZF);
            vastTagInfo.ED = new MAG();
            vastTagInfo.FD = providerOrder;
            vastTagInfo.HD = EAG.AB;
            // The condition runs after XC, ED, FD and HD are set but before WC is assigned, so it
            // sees every field except the factory result.
            vastTagInfo.GD = condition(vastTagInfo);
            vastTagInfo.WC = factory(vastTagInfo);

            return vastTagInfo;
        }
    }
}
