/*
 * Sends a texture's native ID and a file name to a Java class through JNI, and hands EB on to
 * XQ.WQ.NB.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class NPD : BB
	{
		readonly AndroidJavaObject javaObject;

		public NPD()
		{
			AndroidJNI.AttachCurrentThread();
			this.javaObject = new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.C", new object[0]);
		}

		public void DB(Texture2D tex, string name, string extension, bool includeAlpha = false, int quality = 4)
		{
			int nativeTextureID = tex.GetNativeTextureID();
			// Joins name and extension with a dot, so "shot" and "png" become "shot.png".
			name = name + "." + extension;
			this.javaObject.CallStatic("b", new object[]
			{
				name,
				nativeTextureID
			});
		}

		public Texture2D EB(int width, int height, string path, string titleText, string okText)
		{
			return XQ.WQ.NB(width, height, path, titleText, okText);
		}
	}
}
