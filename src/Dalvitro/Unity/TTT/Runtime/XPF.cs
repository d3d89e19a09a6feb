/*
 * Read-only contract of 13 views: five of distinct types for sheets, match status and tips, then
 * eight legacy dialogs. All eight dialog properties share type FDF, so one FDF implementation type
 * can back each of them.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface XPF
    {
        UXE AudioSheet { get;}
        VXE EventSheet { get;}
        PDF ControlsSheet { get;}
        ZXE MatchStatus { get;}
        AYE QuickTips { get;}
        /// <summary>
        /// From here down every property is typed FDF.
        /// </summary>
        FDF ArcadeQuitLegacyDialog { get;}
        FDF CareerQuitLegacyDialog { get;}
        FDF CareerEventRestartLegacyDialog { get;}
        FDF CareerThrowDownRestartLegacyDialog { get;}
        FDF CareerTournamentRestartLegacyDialog { get;}
        FDF LittleHouseLegacyDialog { get;}
        FDF QuickGameQuitLegacyDialog { get;}
        FDF QuickGameRestartLegacyDialog { get;}
    }
}
