/*
 * Closes the app in CB by calling a Java adapter's static ExitApp after attaching the thread; DB
 * takes an orientation and does nothing.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class SSD : Unity.Runtime.UAB
    {
        public void CB()
        {
            AndroidJNI.AttachCurrentThread();
            var generalAdapter = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.GeneralAdapter");
            generalAdapter.CallStatic("ExitApp");
        }

        public void DB(string orientation)
        {
        }
    }
}
