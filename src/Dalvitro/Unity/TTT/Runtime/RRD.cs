/*
 * Wraps a Java object and calls three of its static methods: d runs once at construction, EB calls
 * e, and FB returns the int from g.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RRD : QRD
	{
		private readonly AndroidJavaObject javaObject;

		public RRD()
		{
			AndroidJNI.AttachCurrentThread();
			javaObject = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.d", new object[0]);
			javaObject.CallStatic("d");
		}

		public void EB()
		{
			javaObject.CallStatic("e");
		}

		public int FB()
		{
			return javaObject.CallStatic<int>("g");
		}
	}
}
