using System;
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// These are read-only JWF lookups running from AB to KC.
    /// </summary>
    public interface ITrophyDataTranslations
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
        JWF FB { get; }
        JWF GB { get; }
        JWF HB { get; }
        JWF IB { get; }
        JWF JB { get; }
        JWF KB { get; }
        JWF LB { get; }
        JWF MB { get; }
        JWF NB { get; }
        JWF OB { get; }
        JWF PB { get; }
        JWF QB { get; }
        JWF RB { get; }
        JWF SB { get; }
        JWF TB { get; }
        JWF UB { get; }
        JWF VB { get; }
        JWF WB { get; }
        JWF XB { get; }
        JWF YB { get; }
        JWF ZB { get; }
        JWF AC { get; }
        JWF BC { get; }
        JWF CC { get; }
        JWF DC { get; }
        JWF EC { get; }
        JWF FC { get; }
        JWF GC { get; }
        JWF HC { get; }
        JWF IC { get; }
        JWF JC { get; }
        JWF KC { get; }
    }
}
