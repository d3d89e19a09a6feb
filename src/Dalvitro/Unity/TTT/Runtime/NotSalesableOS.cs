/*
 * Marker subtype of DeviceOS that is used as the deviceOS of DeviceNotSalesable records.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class NotSalesableOS : DeviceOS
	{
		public NotSalesableOS()
		{
		}
	}
}
