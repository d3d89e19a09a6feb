using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface TSB
    {
        event Action<FJD> TB;

        event Action<FJD> UB;

        event Action<FJD> VB;

        event Action<FJD> WB;

        GLD XB { get; }

        VMD YB { get; }

        MSB ZB { get; }

        SM AC { get; }

        VRC BC { get; }

        QD CC { get; }
    }
}
