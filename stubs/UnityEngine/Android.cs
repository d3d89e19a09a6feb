// Stand-in for the Unity engine: the Java bridge and the web request. There is no Java VM: a Java class is answered by the class of the same simple name in namespace AndroidPlugins (the stand-in for the Java side) where there is one, else calls answer nothing; there is no network.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		private readonly Type type;
		private readonly object instance;

		public AndroidJavaObject(string className, params object[] args)
		{
			string simpleName = "AndroidPlugins." + className.Substring(className.LastIndexOf('.') + 1);
			type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(simpleName)).FirstOrDefault(t => t != null);
			if (type != null && !(type.IsAbstract && type.IsSealed) && !(this is AndroidJavaClass)) instance = Activator.CreateInstance(type, args);
		}

		public T Call<T>(string methodName, params object[] args) { return Invoke<T>(methodName, args); }
		public void CallStatic(string methodName, params object[] args) { Invoke<object>(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return Invoke<T>(methodName, args); }

		public T GetStatic<T>(string fieldName)
		{
			object value = type?.GetField(fieldName, BindingFlags.Public | BindingFlags.Static)?.GetValue(null) ?? type?.GetProperty(fieldName, BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
			return value is T t ? t : default(T);
		}

		public void Dispose() { }

		private T Invoke<T>(string methodName, object[] args)
		{
			MethodInfo method = type?.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
				.FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length && (m.IsStatic || instance != null));
			if (method == null) return default(T);
			object result = method.Invoke(method.IsStatic ? null : instance, args);
			return result is T t ? t : default(T);
		}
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

	public sealed class WWW : YieldInstruction, IDisposable
	{
		public WWW(string url) { }
		public WWW(string url, WWWForm form) { }

		public string error { get { return "No network in the engine stand-in"; } }
		public string text { get { return ""; } }

		public void Dispose() { }
	}
}
