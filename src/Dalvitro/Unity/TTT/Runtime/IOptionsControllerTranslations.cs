/*
 * Declares three get-only LocalizedText properties, AB, BB and CB, for implementers to supply.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Dalvitro.Unity.TTT.Runtime
{
    public interface IOptionsControllerTranslations
    {
        LocalizedText AB { get; }
        LocalizedText BB { get; }
        LocalizedText CB { get; }
    }
}
