/*
 * Audio track that passes its arguments to TLC with a fixed 1, loops by default, and overrides the
 * YB hook with an empty body.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime.UI
{
    public sealed class ULC : TLC
    {
        public ULC(AudioClip inLoopClip, string inName, QD inValidator, Func<float> inVolumeSource,
            bool isLoop = true)
            : base(inName, inLoopClip, inValidator, inVolumeSource, 1, isLoop)
        {
        }

        protected override void YB(AudioSource inTrack)
        {
        }
    }
}
