/*
 * One GEF getter, reached through the UnlockNewPlayerCard property of BEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface HZE
{
    GEF AB { get; }
}
