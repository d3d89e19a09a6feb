/*
 * Contracts for geometry helpers: sphere bounds with point and sphere distance, bounce velocity
 * from speed, surface and spin, a resettable aim target sampled by time and step, impact effect
 * spawning under a parent, and a min/max range.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ISphereBounds
	{
		Vector3 Center { get; }
		float Radius { get; }
		bool Contains(Vector3 point);
		float DistanceTo(Vector3 point);
		float DistanceTo(ISphereBounds other);
	}

	public interface IBounceCalculator
	{
		Vector3 Calculate(float speed, SurfaceType surface, float spin);
	}

	public interface IAimTarget
	{
		Vector3 Evaluate(float time, int step);
		void Reset();
		void SetTarget(Vector3 target);
	}

	public interface IImpactEffectSpawner
	{
		void Spawn(Vector3 position, IDisposer parent);
	}

	public interface IRange
	{
		float Min { get; }
		float Max { get; }
	}
}
