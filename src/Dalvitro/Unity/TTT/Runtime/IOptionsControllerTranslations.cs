using UnityEngine;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// This holds three read-only JWF lookups.
    /// </summary>
    public interface IOptionsControllerTranslations
    {
        JWF AB { get; }
        JWF BB { get; }
        JWF CB { get; }
    }
}
