/*
 * Reaches the Java side through JNI: ExitApp calls the static ExitApp method of the Java adapter
 * class, while ShowUnsupported does nothing on Android.
 */
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android
{
    public class GeneralBridge : IGeneralBridge
    {
        private const string className = "uk.co.lanrimex.TableTennisTouch.plugin.Adapters.GeneralAdapter";     
        private const string exitApp = "ExitApp";

        public void ExitApp()
        {           
            // Attaches the calling thread to the Java VM so that the following JNI calls can run
            // on it.
            UnityEngine.AndroidJNI.AttachCurrentThread();        
            var androidJavaObject = (new AndroidJavaObject(className));
            
            androidJavaObject.CallStatic(exitApp);
        }

        public void ShowUnsupported(string fileName)
        {
        }
    }
}
