/*
 * Marker subtype of DeviceOS used for unknown records; DeviceOS.When routes it to the unknown
 * handler.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class Unknown : DeviceOS
	{
		public Unknown()
		{
		}
	}
}
