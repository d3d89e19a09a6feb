/*
 * Read-only tuning values for the ball and table, and separate factors for swings. Both interfaces
 * declare SpinFactor, so a class implementing both with one public property would expose the same
 * value through each.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IBallSettings
	{
		Vector3 StartPosition { get; }
		float Gravity { get; }
		float AirDrag { get; }
		float Bounciness { get; }
		float Friction { get; }
		float SpinFactor { get; }
		float MaxSpeed { get; }
		float MinSpeed { get; }
		float NetHeight { get; }
		float TableLength { get; }
		float TableWidth { get; }
		float BallRadius { get; }
	}

	public interface ISwingTuning
	{
		float PowerFactor { get; }
		float SpinFactor { get; }
		float EarlySpinFactor { get; }
		float SpikeFactor { get; }
		float ServeFactor { get; }
		float Damping { get; }
	}
}
