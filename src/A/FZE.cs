/*
 * One GEF getter, reached through the Profile property of BEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface FZE
{
    GEF AB { get; }
}
