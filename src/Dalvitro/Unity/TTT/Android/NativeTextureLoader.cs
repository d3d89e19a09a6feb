/*
 * Fills existing Unity textures from image files through a Java adapter. Load joins path and
 * extension, then passes the file path, the texture's native pointer and a channel count to the
 * adapter's static Load method. Alpha-masked loading goes through the shared Textures helper
 * instead.
 */
using System;
using Dalvitro.Unity.Assets;
using static Dalvitro.Unity.TTT.Assets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android
{
    public class NativeTextureLoader : INativeTextureLoader
    {
        private const string className = "uk.co.lanrimex.TableTennisTouch.plugin.Adapters.TextureLoaderAdapter";
        private const string load = "Load";
        
        private readonly AndroidJavaObject jniClass;

        public NativeTextureLoader()
        {
            AndroidJNI.AttachCurrentThread();
            jniClass = new AndroidJavaObject(className);          
        }
        
        public void Load(Texture2D texture, string path, string ext, bool deMult = false, int channels = 4)
        {
            try
            {
                // The native pointer is narrowed to a 32-bit int for the Java call.
                var p = texture.GetNativeTexturePtr().ToInt32();
                // For example, "ball" with "png" becomes "ball.png".
                path = path + "." + ext;
                // The channels argument is replaced here: 4 for ARGB32 and 3 for any other format,
                // such as RGB24.
                channels = texture.format == TextureFormat.ARGB32 ? 4 : 3;
                jniClass.CallStatic(load, path, p, channels);
            }
            catch(Exception)
            { }
        }

        public Texture2D LoadAlphaMasked(int width, int height, string mainPath, string alphaPath, string alphaExt)
        {
            return Textures.TempCommonAlphaMaskedLoaderWhilstWeDetermineIfWeAreGoingToDoThisNatively(width, height, mainPath, alphaPath, alphaExt);
        }
    }
}
