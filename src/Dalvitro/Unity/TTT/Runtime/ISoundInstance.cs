/*
 * Named, owned sound instance. Volume, Pitch and Loop are set-only. Play fades by default, and
 * Stop's fade-out defaults to 0.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public interface ISoundInstance : IDisposable
	{
		[Inspectable]
		string Name { get; }

		event Action<ISoundInstance> Finished;

		float Volume { set; }
		IDisposer Owner { get; }
		float Pitch { set; }
		bool Loop { set; }

		void Play(float delay, bool fade = true);
		void Stop(float fadeOut = 0f);
		void Pause();
	}
}
