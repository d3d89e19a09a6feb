/*
 * Declares one method that takes an order, a VZF predicate and a factory from VZF to IAG.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface CAG
    {
        [NVF]
        VZF DB(int providerOrder, Func<VZF, Boolean> condition,
            Func<VZF, IAG> factory);
    }
}
