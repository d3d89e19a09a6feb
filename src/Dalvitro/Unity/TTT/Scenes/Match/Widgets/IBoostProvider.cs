/*
 * Exposes a boost level, a per-shot boost value and a decrement that takes a displacement
 * magnitude.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
	public interface IBoostProvider
	{
		float Level { get; }

		float DecrementForShot( float dispMag );
		
		float GetBoostForShot();
	}
}
