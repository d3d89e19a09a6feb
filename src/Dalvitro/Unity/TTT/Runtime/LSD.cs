/*
 * Reads device facts from the Android side. Each string and memory getter attaches the thread and
 * calls one instance method on a new DeviceAdapter Java object, which the using declaration
 * disposes before the getter returns. MB instead asks OpenGL ES, through GLES20, for the maximum
 * texture size, and returns 1024 if any step throws.
 */
using System;
using UnityEngine;
using Unity.Runtime;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class LSD : Unity.Runtime.AGG, Unity.Runtime.XFG
    {
        public string IB()
        {
            // AttachCurrentThread runs before every adapter is built, so these getters can be
            // called from threads not yet attached to the JVM. Because a new adapter is made on
            // each call, no Java object outlives the call.
            AndroidJNI.AttachCurrentThread();
            using var deviceAdapter =
                new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.DeviceAdapter");
            return deviceAdapter.Call<string>($"GetDevice");
        }

        public string JB()
        {
            AndroidJNI.AttachCurrentThread();
            using var deviceAdapter =
                new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.DeviceAdapter");
            return deviceAdapter.Call<string>($"GetManufacturer");
        }

        public string KB()
        {
            AndroidJNI.AttachCurrentThread();
            using var deviceAdapter =
                new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.DeviceAdapter");
            return deviceAdapter.Call<string>($"GetDeviceId");
        }

        public string LB()
        {
            AndroidJNI.AttachCurrentThread();
            using var deviceAdapter =
                new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.DeviceAdapter");
            return deviceAdapter.Call<string>($"GetLanguage");
        }

        public int MB()
        {
            try
            {
                using var gles = new AndroidJavaClass($"android.opengl.GLES20");
                using var intBufferClass = new AndroidJavaClass($"java.nio.IntBuffer");
                // glGetIntegerv writes its result into this one-element IntBuffer, and get(0)
                // reads it back as the size.
                var buffer =
                    intBufferClass.CallStatic<AndroidJavaObject>($"allocate", 1);
                var maxTextureSizeParameter =
                    gles.GetStatic<int>($"GL_MAX_TEXTURE_SIZE");
                gles.CallStatic($"glGetIntegerv", maxTextureSizeParameter, buffer);
                var maxTextureSize =
                    buffer.Call<int>($"get", 0);
                FL.IB("Max texture size: {0}", maxTextureSize);
                return maxTextureSize;
            }
            catch (Exception exception)
            {
                GQB.CB(exception);
                // The exception goes to GQB.CB instead of propagating. RSD treats sizes below 2048
                // as too small, so this fallback selects low quality there.
                return 1024;
            }
        }

        public string NB()
        {
            AndroidJNI.AttachCurrentThread();
            using var deviceAdapter =
                new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.DeviceAdapter");
            return deviceAdapter.Call<string>($"GetModel");
        }

        public long OB()
        {
            AndroidJNI.AttachCurrentThread();
            using var deviceAdapter =
                new AndroidJavaObject("uk.co.lanrimex.TableTennisTouch.plugin.Adapters.DeviceAdapter");
            return deviceAdapter.Call<long>($"GetTotalSystemMemory");
        }
    }
}
