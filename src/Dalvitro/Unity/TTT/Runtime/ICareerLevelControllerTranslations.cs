using DG.Tweening;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.UI;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// IBoostUnavailableDialogControllerTranslations and ICareerLevelControllerTranslations live in
    /// the same file and both use the same JWF lookup shape, with AB and BB present in each.
    /// </summary>
    public interface IBoostUnavailableDialogControllerTranslations
    {
        LocalizedText AB { get; }
        LocalizedText BB { get; }
    }

    /// <summary>
    /// This holds five read-only JWF lookups.
    /// </summary>
    public interface ICareerLevelControllerTranslations
    {
        LocalizedText AB { get; }
        LocalizedText BB { get; }
        LocalizedText CB { get; }
        LocalizedText DB { get; }
        LocalizedText EB { get; }
    }
}
