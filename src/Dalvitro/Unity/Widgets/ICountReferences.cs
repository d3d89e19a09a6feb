/*
 * Untyped reference counting with retain, release and load-state checks.
 */
namespace Dalvitro.Unity.Widgets
{
	public interface ICountReferences
	{
		bool IsUnloaded { get; }
		bool StillLoaded { get; }
		void Retain();
		void Release();
	}
}
