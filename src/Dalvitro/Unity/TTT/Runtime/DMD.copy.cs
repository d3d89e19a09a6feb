/*
 * Creates an Android Java object on construction; Comms passes three strings to its static
 * SendEmail method.
 */
using Dalvitro.Unity.Runtime;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class DMD : DomainMessageDispatcher
    {
        private static string _name;
        private readonly AndroidJavaObject _obj;

        public DMD()
        {
            // Attaches this thread to the Java VM first.
            AndroidJNI.AttachCurrentThread();
            _obj = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.CommsAdapter");
        }

        public void Comms(string a, string b, string c)
        {
            _obj.CallStatic("SendEmail", a, b, c);
        }
    }
}
