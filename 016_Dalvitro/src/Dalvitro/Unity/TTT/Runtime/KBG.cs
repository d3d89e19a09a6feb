using UnityEngine;
using Dalvitro.Unity.Design;

namespace Dalvitro.Unity.TTT.Runtime
{
    [UsedImplicitly]
    public static class KBG
    {
        /// <summary>
        /// Formats through VWF.CB before logging; this writes at info level, BB at error level and
        /// CB at warning level.
        /// </summary>
        [UsedImplicitly]
        public static void AB(string frmt, params object[] args)
        {
            Debug.Log(VWF.CB(frmt, args));
        }

        [UsedImplicitly]
        public static void BB(string frmt, params object[] args)
        {
            Debug.LogError(VWF.CB(frmt, args));
        }

        [UsedImplicitly]
        public static void CB(string frmt, params object[] args)
        {
            Debug.LogWarning(VWF.CB(frmt, args));
        }
    }
}
