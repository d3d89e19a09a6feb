/*
 * Interpolates a float from one value to another over a time, after an optional delay, reporting
 * each update and then completion.
 */
using System;

namespace Dalvitro.Unity.Maths
{
    public interface IValueInterpolator : IDisposable
	{
		void Interpolate(float time, float from, float to, Action<float> onUpdate, Action onComplete = null, float delay = 0);
		void Stop();
	}
}
