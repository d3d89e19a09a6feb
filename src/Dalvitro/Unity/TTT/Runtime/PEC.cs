/*
 * Sealed type deriving from MXB and JL, with no members of its own.
 */
using Lanrimex.Unity.Core.Event;
using Lanrimex.Core.Event.StateMachine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class PEC :
        MXB,
        JL
    {
        public PEC()
            : base()
        { }
    }
}
