/*
 * Read-only minimum and maximum z limits for the human bat.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human
{
	public interface IHumanBatConstraints
	{
		float MaxZ { get; }
		
		float MinZ { get; }
	}
}
