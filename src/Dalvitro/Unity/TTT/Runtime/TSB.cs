/*
 * Two concrete SoundClip types. RMC uses a volume scale of 1 and does no extra setup when Play
 * starts. SMC sets the AudioSource's distance range and rolloff, and turns off doppler, in its
 * constructor. It then reapplies its minimum distance each time the base class calls YB just
 * before playback.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class RMC : SoundClip
    {
        public RMC(AudioClip aClip, string aName, ISceneNode aHost, Func<float> aVolumeSource, bool aDisposeWhenDone = true)
            : base(aName, aClip, aHost, aVolumeSource, 1f, aDisposeWhenDone)
        {
        }

        /// <summary>
        /// Left empty, so playback uses the AudioSource exactly as the base constructor set it up.
        /// </summary>
        protected override void YB(AudioSource aSource)
        {
        }
    }

    public sealed class SMC : SoundClip
    {
        private readonly float mMinDistance;

        public SMC(AudioClip aClip, string aName, ISceneNode aHost, Func<float> aVolumeSource, float aVolumeScale = 1f, bool aDisposeWhenDone = true, float aMinDistance = 1f, float aMaxDistance = 30f, AudioRolloffMode aRolloff = AudioRolloffMode.Logarithmic) : base(aName, aClip, aHost, aVolumeSource, aVolumeScale, aDisposeWhenDone)
        {
            mMinDistance = aMinDistance;
            // NB is used directly here, so a host without a created AudioSource makes this
            // constructor throw.
            NB.minDistance = aMinDistance;
            NB.maxDistance = aMaxDistance;
            NB.rolloffMode = aRolloff;
            // A doppler level of 0 stops Unity from shifting pitch as the source or listener
            // moves.
            NB.dopplerLevel = 0f;
        }

        /// <summary>
        /// Runs on every WB and applies aMinDistance from the constructor.
        /// </summary>
        protected override void YB(AudioSource aSource)
        {
            aSource.minDistance = mMinDistance;
        }
    }
}
