/*
 * Declares two get-only LocalizedText properties, AB and BB, for an implementing class to provide.
 */
using Lanrimex.Unity.Core;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IDisqualificationSplashTranslations
    {
        LocalizedText AB { get; }
        LocalizedText BB { get; }
    }
}
