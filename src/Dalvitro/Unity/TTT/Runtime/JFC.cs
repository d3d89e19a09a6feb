/*
 * Empty type combining GYB and JL; IFC uses it as a generic argument.
 */
using Lanrimex.Unity.Core.FSM;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JFC : GYB, JL
    {
    }
}
