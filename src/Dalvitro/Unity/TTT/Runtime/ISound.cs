using System;

namespace Dalvitro.Unity.TTT.Runtime
{
    /// <summary>
    /// A sound effect: Name names it, SourceInstance is the node it plays on, Pitch,
    /// VolumeMultiplier and Loop set pitch, volume and looping. Play plays it after a delay,
    /// FadeOut fades it and Stop stops it; Completed is raised when it ends.
    /// </summary>
    public interface ISound : IDisposable
    {
        event Action<ISound> Completed;

        string Name { get; }

        float Pitch { set; }

        ISceneNode SourceInstance { get; }

        float VolumeMultiplier { set; }

        bool Loop { set; }

        void FadeOut(float target, bool stopWhenFaded = true);

        void Play(float delay = 0f);

        void Stop();
    }
}
