/*
 * Snapshot of a touch: its hit point and gesture-phase flags.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ITouchState
	{
		UnityEngine.Vector3 HitPoint { get; }
		bool IsMove { get; }
		bool IsFast { get; }
		bool IsDown { get; }
		bool IsUp { get; }
		bool IsTap { get; }
	}
}
