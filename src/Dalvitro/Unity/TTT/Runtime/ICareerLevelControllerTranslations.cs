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
        JWF AB { get; }
        JWF BB { get; }
    }

    /// <summary>
    /// This holds five read-only JWF lookups.
    /// </summary>
    public interface ICareerLevelControllerTranslations
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
        JWF DB { get; }
        JWF EB { get; }
    }
}
