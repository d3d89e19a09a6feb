/*
 * Reads device values from a Java class through JNI. Each string or long getter attaches the
 * thread, creates a fresh Java instance, calls one instance method and disposes the object. KB
 * instead asks OpenGL ES 2.0 for GL_MAX_TEXTURE_SIZE. QPD uses MB, and also hands the class to
 * QMF.BD as an HMF.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class KPD : HMF, EMF
	{
		public string HB()
		{
			AndroidJNI.AttachCurrentThread();
			using (AndroidJavaObject javaObject = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.u", new object[0]))
			{
				return javaObject.Call<string>("e", new object[0]);
			}
		}

		public string IB()
		{
			AndroidJNI.AttachCurrentThread();
			using (AndroidJavaObject javaObject = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.u", new object[0]))
			{
				return javaObject.Call<string>("c", new object[0]);
			}
		}

		public string JB()
		{
			AndroidJNI.AttachCurrentThread();
			using (AndroidJavaObject javaObject = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.u", new object[0]))
			{
				return javaObject.Call<string>("b", new object[0]);
			}
		}

		public int KB()
		{
			using (AndroidJavaClass gles = new AndroidJavaClass("android.opengl.GLES20"))
			using (AndroidJavaClass intBuffer = new AndroidJavaClass("java.nio.IntBuffer"))
			{
				// glGetIntegerv writes its result into a buffer, so a one-element IntBuffer is
				// allocated and element 0 is read back; the constant is fetched first because the
				// call takes its int value.
				AndroidJavaObject buffer = intBuffer.CallStatic<AndroidJavaObject>("allocate", new object[]
				{
					1
				});
				int maxTextureSize = gles.GetStatic<int>("GL_MAX_TEXTURE_SIZE");
				gles.CallStatic("glGetIntegerv", new object[]
				{
					maxTextureSize,
					buffer
				});
				return buffer.Call<int>("get", new object[]
				{
					0
				});
			}
		}

		public string LB()
		{
			AndroidJNI.AttachCurrentThread();
			using (AndroidJavaObject javaObject = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.u", new object[0]))
			{
				return javaObject.Call<string>("d", new object[0]);
			}
		}

		public long MB()
		{
			AndroidJNI.AttachCurrentThread();
			using (AndroidJavaObject javaObject = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.u", new object[0]))
			{
				return javaObject.Call<long>("a", new object[0]);
			}
		}
	}
}
