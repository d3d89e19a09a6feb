/*
 * Its members, AB through DB, match ICareerEventsSquaresTranslations one for one, yet the types
 * are distinct, so an implementer must name each interface it serves.
 */
using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// This holds four read-only JWF lookups.
    /// </summary>
    public interface IGroupBasedKnockoutEventTranslations
    {
        LocalizedText AB { get; }
        LocalizedText BB { get; }
        LocalizedText CB { get; }
        LocalizedText DB { get; }
    }
}
