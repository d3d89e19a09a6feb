/*
 * Touch tracker: Listen returns ITouchTracker, so calls can chain; Feed pushes positions.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ITouchTracker
	{
		ITouchTracker Listen(Action<int> onRelease, Action<int, Vector3> onMove);
		void Stop();
		void Feed(Vector3 position);
	}
}
