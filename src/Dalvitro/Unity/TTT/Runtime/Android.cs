/*
 * Marker subtype of DeviceOS; DeviceOS.When dispatches instances of this exact type to its android
 * branch.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class Android : DeviceOS
	{
		public Android()
		{
		}
	}
}
