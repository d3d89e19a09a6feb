/*
 * Four GEF getters, reached through the DisconnectConfirm property of CEF.
 */
using Dalvitro.Unity.TTT.Runtime;

namespace A;

public interface EEF
{
    GEF AB { get; }

    GEF BB { get; }

    GEF CB { get; }

    GEF DB { get; }
}
