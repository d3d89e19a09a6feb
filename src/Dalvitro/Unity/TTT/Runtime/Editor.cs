/*
 * Marker subtype of DeviceOS that is used as the deviceOS of unity_editor records.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class Editor : DeviceOS
	{
		public Editor()
		{
		}
	}
}
