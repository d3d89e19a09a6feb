using System;
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// This page's element lookups are all read-only JWF getters. Adding one means every
    /// implementer must add it as well.
    /// </summary>
    public interface IInGameNotifications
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
        JWF LC { get; }
        JWF MC { get; }
        JWF NC { get; }
        JWF OC { get; }
        JWF PC { get; }
        JWF QC { get; }
        JWF RC { get; }
        JWF SC { get; }
        JWF TC { get; }
        JWF UC { get; }
        JWF VC { get; }
        JWF WC { get; }
        JWF XC { get; }
        JWF YC { get; }
        JWF ZC { get; }
        JWF AD { get; }
        JWF BD { get; }
        JWF CD { get; }
        JWF DD { get; }
        JWF ED { get; }
        JWF FD { get; }
        JWF GD { get; }
    }
}
