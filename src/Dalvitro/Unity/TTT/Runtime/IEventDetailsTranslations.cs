using System;
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// This holds thirteen read-only JWF lookups.
    /// </summary>
    public interface IEventDetailsTranslations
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
    }
}
