/*
 * Wraps static Java methods through JNI: one reads a version string, and three each pass a single
 * string argument.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class JPD : HV
	{
		readonly AndroidJavaObject javaObject;
		
		Version cachedVersion;

		public JPD()
		{
			AndroidJNI.AttachCurrentThread();
			javaObject = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.Y", new object[0]);
		}
		
		public Version JB()
		{
			if (cachedVersion != null)
			{
				return cachedVersion;
			}
			// A parse or JNI failure is logged and replaced by 0.2, which is cached as well, so
			// the Java call is made at most once per instance; "1.4.2" becomes Version 1.4.2.
			try
			{
				string version = javaObject.CallStatic<string>("b", new object[0]);
				cachedVersion = new Version(version);
			}
			catch (Exception exception)
			{
				LHB.CB(exception);
				cachedVersion = new Version(0, 2);
			}
			return cachedVersion;
		}

		public void KB(string url)
		{
			javaObject.CallStatic("a", new object[]
			{
				url
			});
		}

		public void MB(string storeId)
		{
			javaObject.CallStatic("b", new object[]
			{
				storeId
			});
		}

		public void LB(string url)
		{
			javaObject.CallStatic("c", new object[]
			{
				url
			});
		}
	}
}
