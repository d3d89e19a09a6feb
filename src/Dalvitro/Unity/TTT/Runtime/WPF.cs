/*
 * Read-only contract of four views, typed BUE, XXE, YXE and OXE; YXE itself extends WXE.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface WPF
    {
        BUE TournamentType { get;}
        XXE KnockoutHorizontal { get;}
        YXE KnockoutVertical { get;}
        OXE LeagueTable { get;}
    }
}
