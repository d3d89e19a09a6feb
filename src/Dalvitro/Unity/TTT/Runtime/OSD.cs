/*
 * Loads image files into existing Unity textures through a Java texture loader adapter, and
 * creates new textures by delegating EB to LQ.KQ.WB. DB sends the path, the native texture handle
 * narrowed to int and a format code, and passes any exception to GQB.CB instead of the caller.
 */
using System;
using UnityEngine;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class OSD : Unity.Runtime.BB
    {
        private readonly AndroidJavaObject _textureLoaderAdapter;

        public OSD()
        {
            AndroidJNI.AttachCurrentThread();
            this._textureLoaderAdapter =
                new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.TextureLoaderAdapter");
        }

        public void DB(Texture2D texture, string path, string extension,
            bool flag = false, int format = 4)
        {
            try
            {
                var nativePointer = texture.GetNativeTexturePtr();
                var textureId = nativePointer.ToInt32();
                // For example, path "img/ball" with extension "png" becomes "img/ball.png".
                path = path + $"." + extension;
                // The format argument is replaced here: RGBA32 textures send 4 and every other
                // format sends 3.
                format = texture.format == TextureFormat.RGBA32 ? 4 : 3;
                this._textureLoaderAdapter.CallStatic("Load", path, textureId, format);
            }
            catch (Exception exception)
            {
                GQB.CB(exception);
            }
        }

        public Texture2D EB(int width, int height, string source, string name,
            string extension)
        {
            return LQ.KQ.WB(width, height, source, name,
                extension);
        }
    }
}
