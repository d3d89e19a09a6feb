/*
 * Contract exposing fifteen LocalizedText getters and one method, MB, that maps an int to a
 * string; it carries no state, so implementers decide where each text comes from.
 */
using DG.Tweening;
using Dalvitro.Unity.TTT.Multiplayer;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

#pragma warning disable 0649

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IEventNameTranslations
    {
        LocalizedText AB { get; }
        LocalizedText BB { get; }
        LocalizedText CB { get; }
        LocalizedText DB { get; }
        LocalizedText EB { get; }
        LocalizedText FB { get; }
        LocalizedText GB { get; }
        LocalizedText HB { get; }
        LocalizedText IB { get; }
        LocalizedText JB { get; }

        LocalizedText KB { get; }
        LocalizedText LB { get; }

        string MB(int p0);
        LocalizedText NB { get; }
        LocalizedText OB { get; }
        LocalizedText PB { get; }
    }
}
