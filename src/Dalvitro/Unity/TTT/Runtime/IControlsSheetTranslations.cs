/*
 * Every member is a get-only LocalizedText property named AB through NB, so an implementer
 * supplies each one and callers can only read them; no methods, events or setters are declared.
 */
using DG.Tweening;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// This holds fourteen read-only JWF lookups.
    /// </summary>
    public interface IControlsSheetTranslations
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
        LocalizedText NB { get; }
    }
}
