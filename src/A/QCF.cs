/*
 * Four GEF getters, reached through the ReputationExplained property of BEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface QCF
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }

    GEF DB { get; }
}
