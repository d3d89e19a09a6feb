/*
 * Exposes a frustration value, records shots and can reset its state.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Models
{
	public interface IFrustrationCalculator
	{
		float Frustration { get; }
		
		void RecordShot();
		
		void Reset();
	}
}
