using System;
using Dalvitro.Unity.Design;
using Dalvitro.Unity.Widgets;

namespace Dalvitro.Unity.TTT.Audio
{
    /// <summary>
    /// A sound effect, created wrapping a native effect
    /// </summary>
    public interface ISoundEffect : IDisposable
    {
        // ReSharper disable once EventNeverSubscribedTo.Global
        /// <summary>
        /// The effect has played to its duration finish (stopping the sound and disposing).
        /// </summary>
        event Action<ISoundEffect> Completed;

        /// <summary>
        /// The well-formed name of the effect
        /// </summary>
        [PublicAPI]
        string Name { get; }

        // ReSharper restore EventNeverSubscribedTo.Global
        /// <summary>
        /// Set the pitch change for the sound.
        /// </summary>
        float Pitch { set; }

        /// <summary>
        /// The source widget being used for the sound.
        /// </summary>
        IInstance SourceInstance { get; }

        /// <summary>
        /// Volume multiplier for the sound.
        /// </summary>
        float VolumeMultiplier { set; }

        /// <summary>
        /// Loop the sound on repeat.
        /// </summary>
        bool Loop { set; }

        /// <summary>
        /// Fade the sound from its current volume to silence over a period of time. If <paramref name="thenDispose"/> is true,
        /// also dispose the effect afterwards.
        /// </summary>
        void FadeOut(float t, bool thenDispose = true);

        /// <summary>
        /// Play or Play Delayed the effect
        /// </summary>
        void Play(float delay = 0f);

        /// <summary>
        /// Stop playing.
        /// </summary>
        void Stop();
    }
}
