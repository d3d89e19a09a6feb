/*
 * Loader whose Load and Warmup return IEnumerator, the shape Unity coroutines run. Also covers
 * assembly loading by name through System.Reflection and build info.
 */
using System;
using System.Collections;
using System.Reflection;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ILoader : IDisposable
	{
		IEnumerator Load(Action onLoaded);
		void Unload();
		IEnumerator Warmup();
	}

	public interface IAssemblyLoader
	{
		Assembly Load(string name);
	}

	public interface IBuildInfo
	{
		string Version { get; }
		int Build { get; }
	}
}
