/*
 * Read-only contract of seven members: an int, four strings, an OPB and a WBD.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface SED
    {
        int NB { get; }

        string OB { get; }

        string PB { get; }

        string QB { get; }

        string RB { get; }

        OPB SB { get; }

        WBD TB { get; }
    }
}
