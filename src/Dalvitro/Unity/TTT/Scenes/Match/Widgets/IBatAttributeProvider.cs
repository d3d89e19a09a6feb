/*
 * Bat control, speed and spin values, each paired with a variant that has boost applied.
 */
namespace Dalvitro.Unity.TTT.Scenes.Match.Widgets
{
	public interface IBatAttributeProvider
	{
		float Control { get; }
	
		float ControlWithBoostApplied { get; }
		
		float Speed { get; }
	
		float SpeedWithBoostApplied { get; }
		
		float Spin { get; }
	
		float SpinWithBoostApplied { get; }
	}
}
