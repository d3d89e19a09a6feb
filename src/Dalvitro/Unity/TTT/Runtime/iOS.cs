/*
 * Marker subtype of DeviceOS that is used as the deviceOS of DeviceSalesable records.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class iOS : DeviceOS
	{
		public iOS()
		{
		}
	}
}
