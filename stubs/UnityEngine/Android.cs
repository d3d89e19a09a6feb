// Stand-in for the Unity engine: the Java bridge and the web request; there is no Java VM and no network here, so calls answer nothing.
namespace UnityEngine
{
	public class AndroidJavaObject : System.IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { }

		public T Call<T>(string methodName, params object[] args) { return default(T); }
		public void CallStatic(string methodName, params object[] args) { }
		public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
		public T GetStatic<T>(string fieldName) { return default(T); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public static class AndroidJNI
	{
		public static int AttachCurrentThread() { return 0; }
	}

	public sealed class WWWForm
	{
		public void AddField(string fieldName, string value) { }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null) { }
	}

	public sealed class WWW : YieldInstruction, System.IDisposable
	{
		public WWW(string url) { }
		public WWW(string url, WWWForm form) { }

		public bool isDone { get { return true; } }
		public string error { get { return "No network in the engine stand-in"; } }
		public string text { get { return ""; } }

		public void Dispose() { }
	}
}
