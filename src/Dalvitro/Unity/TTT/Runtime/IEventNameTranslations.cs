using DG.Tweening;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

#pragma warning disable 0649

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// These are element lookups for one page. All of them are JWF getters except MB.
    /// </summary>
    public interface IEventNameTranslations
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

        /// <summary>
        /// This is the only lookup keyed by an int. The interface does not state what range of
        /// values it accepts.
        /// </summary>
        string MB(int p0);
        JWF NB { get; }
        JWF OB { get; }
        JWF PB { get; }
    }
}
