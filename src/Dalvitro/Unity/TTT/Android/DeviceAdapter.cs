/*
 * Reports device facts (code, id, manufacturer, model, language and total memory) by calling a
 * Java helper class through JNI. It also reads the GPU's maximum texture size directly from OpenGL
 * ES. Each helper-based query attaches the current thread to the Java VM, creates a fresh helper
 * object, makes one call and disposes of that object. No Java state is kept between calls.
 */
using Lanrimex.Unity.Core.Adapters;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Android {
	public class DeviceAdapter : IAndroidDeviceAdapter {
		const string getDevice = "GetDevice";
		const string getDeviceId = "GetDeviceId";
		const string getLanguage = "GetLanguage";
		const string getManufacturer = "GetManufacturer";
		const string getModel = "GetModel";
		const string getTotalSystemMemory = "GetTotalSystemMemory";
		const string className = "uk.co.lanrimex.TableTennisTouch.plugin.Adapters.DeviceAdapter";

		public string GetCode() {
			AndroidJNI.AttachCurrentThread();
			// The using block releases the Java reference even when the call throws, but the
			// exception itself still reaches the caller.
			using (var adapter = new AndroidJavaObject(className)) {
				return adapter.Call<string>(getDevice);
			}
		}

		public string GetManufacturer() {
			AndroidJNI.AttachCurrentThread();
			using (var adapter = new AndroidJavaObject(className)) {
				return adapter.Call<string>(getManufacturer);
			}
		}

		public string GetId() {
			AndroidJNI.AttachCurrentThread();
			using (var adapter = new AndroidJavaObject(className)) {
				return adapter.Call<string>(getDeviceId);
			}
		}

		public string GetLanguage() {
			AndroidJNI.AttachCurrentThread();
			using (var adapter = new AndroidJavaObject(className)) {
				return adapter.Call<string>(getLanguage);
			}
		}

		/// <summary>
		/// Asks OpenGL ES for GL_MAX_TEXTURE_SIZE by passing a one-element Java IntBuffer to
		/// glGetIntegerv and then reading index 0; any exception on this JNI path returns 1024
		/// instead.
		/// </summary>
		public int GetMaxTextureSize() {
			try {
				using (var GLES20 = new AndroidJavaClass("android.opengl.GLES20")) {
					using (var IntBuffer = new AndroidJavaClass("java.nio.IntBuffer")) {
						var buffer = IntBuffer.CallStatic<AndroidJavaObject>("allocate", 1);

						int sizeIndex = GLES20.GetStatic<int>("GL_MAX_TEXTURE_SIZE");
						GLES20.CallStatic("glGetIntegerv", sizeIndex, buffer);
						var size = buffer.Call<int>("get", 0);
						Dalvitro.Unity.M.Log("Max texture size: {0}", size);
						return size;
					}
				}
			} catch (System.Exception) {
				return 1024;
			}
		}

		public string GetModel() {
			AndroidJNI.AttachCurrentThread();
			using (var adapter = new AndroidJavaObject(className)) {
				return adapter.Call<string>(getModel);
			}
		}

		public long GetTotalSystemMemory() {
			AndroidJNI.AttachCurrentThread();
			using (var adapter = new AndroidJavaObject(className)) {
				return adapter.Call<long>(getTotalSystemMemory);
			}
		}
	}
}
