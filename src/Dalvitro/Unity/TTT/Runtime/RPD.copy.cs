/*
 * CB attaches the thread, builds a Java object and calls its static method "a"; DB does nothing.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RPD : KU
	{
		public RPD()
		{
		}

		public void CB()
		{
			AndroidJNI.AttachCurrentThread();
			AndroidJavaObject javaObject = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.ae", new object[0]);
			javaObject.CallStatic("a", new object[0]);
		}

		public void DB(string url)
		{
		}
	}
}
