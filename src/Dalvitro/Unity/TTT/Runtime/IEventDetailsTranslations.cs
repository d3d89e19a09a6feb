/*
 * Declares thirteen read-only LocalizedText getters, AB through MB, that an implementer supplies
 * as one set of translated texts. Callers read each text by its property and can fill its
 * placeholders through LocalizedText.FillText.
 */
using System;
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IEventDetailsTranslations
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
        LocalizedText MB { get; }
    }
}
