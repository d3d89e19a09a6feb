/*
 * Builds a top spinner from a displacement magnitude and a bat speed.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Controllers.Human.Shots
{
	public interface ITopSpinFactory
	{
		ITopSpinner Create( float dispMag, float batSpeed );
	}
}
