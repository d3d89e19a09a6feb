/*
 * Sends email through a Java adapter object that the constructor creates once, after attaching the
 * calling thread to the JVM; CB forwards recipient, subject and body to the adapter's static
 * SendEmail method.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class JSD : Unity.Runtime.KAB
    {
        private readonly AndroidJavaObject _commsAdapter;

        public JSD()
        {
            AndroidJNI.AttachCurrentThread();
            this._commsAdapter =
                new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.CommsAdapter");
        }

        public void CB(string recipient, string subject, string body)
        {
            this._commsAdapter.CallStatic("SendEmail", recipient, subject, body);
        }
    }
}
