/*
 * Declares a sealed subclass of YZB that adds no members.
 */
using JetBrains.Annotations;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class ZZB : YZB
    {
    }
}
