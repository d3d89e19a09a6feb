/*
 * Forwards licence checks to a Java class through JNI. Every call is a static call on that class.
 * The constructor initialises the Java side before BeginCheck or GetStatus can be called.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android.Play.Licensing
{
	public class LicenceCheckerAdapter : ILicenceCheckerAdapter
	{
		private const string initialiseFromUnity = "InitialiseFromUnity";
		private const string beginCheck = "BeginCheck";
		private const string getStatus = "GetStatus";

		private readonly AndroidJavaObject adapter;

		public LicenceCheckerAdapter()
		{
			// The thread is attached to the JVM before any Java object is created or called from
			// it.
			AndroidJNI.AttachCurrentThread ();
			
			adapter = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.PlayPlugin.Adapters.LicenceAdapter");
			
			adapter.CallStatic(initialiseFromUnity);
		}

		public void BeginCheck()
		{
			adapter.CallStatic(beginCheck);
		}
		
		public int GetStatus()
		{
			return adapter.CallStatic<int>(getStatus);
		}
	}
}
