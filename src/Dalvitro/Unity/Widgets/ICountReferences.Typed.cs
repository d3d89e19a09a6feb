/*
 * Typed reference counting, where Retain returns the retained object and load state can be
 * queried.
 */
namespace Dalvitro.Unity.Widgets
{
	public interface ICountReferences<T>
	{
		bool IsUnloaded { get; }
		
		bool StillLoaded { get; }
		
		T Retain();
		
		void Release();
	}
}
