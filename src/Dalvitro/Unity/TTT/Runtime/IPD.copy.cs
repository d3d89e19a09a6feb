/*
 * Passes three strings through JNI to static method "e" of a Java class; the AndroidJavaObject is
 * built once in the constructor after the calling thread is attached to the JVM.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	internal class AssemblyInfoAttribute : global::System.Attribute
	{
		public AssemblyInfoAttribute(string str) { }
	}

	public sealed class IPD : DU
	{
		readonly AndroidJavaObject javaObject;
		
		public IPD()
		{
			AndroidJNI.AttachCurrentThread();
			this.javaObject = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.t", new object[0]);
		}

		public void CB(string first, string second, string third)
		{
			javaObject.CallStatic("e", new object[]
			{
				first,
				second,
				third
			});
		}
	}
}
