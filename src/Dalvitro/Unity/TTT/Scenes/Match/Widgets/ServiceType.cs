/*
 * Service kinds: Basic is zero, so it is the default, and Advanced is one.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
	public enum ServiceType
	{
		Basic = 0,

		Advanced = 1
	}
}
