/*
 * Static helpers that format a message through VWF.CB and send it to Unity's normal, error or
 * warning log.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    [NVF]
    public static class KBG
    {
        [NVF]
        public static void AB(string frmt, params object[] args)
        {
            Debug.Log(VWF.CB(frmt, args));
        }

        [NVF]
        public static void BB(string frmt, params object[] args)
        {
            Debug.LogError(VWF.CB(frmt, args));
        }

        [NVF]
        public static void CB(string frmt, params object[] args)
        {
            Debug.LogWarning(VWF.CB(frmt, args));
        }
    }
}
