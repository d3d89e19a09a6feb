/*
 * A positional effect. After the base constructor adds the AudioSource, it sets the distance range
 * and rolloff and turns Doppler off.
 */
using System;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Audio
{
	public class SoundEffect3D : SoundEffect
	{
		public SoundEffect3D(
			AudioClip clip,
			string name,
			IInstance sourceInstance,
			Func<float> getVolume,
			float constantVolumeMultiplier = 1,
			bool disposeOnComplete = true,
			float minDistance = 1f,
			float maxDistance = 30f,
			AudioRolloffMode rollOffMode = AudioRolloffMode.Logarithmic)
			: base(name, clip, sourceInstance, getVolume, constantVolumeMultiplier, disposeOnComplete)
		{
			// This needs the source instance to exist, because otherwise the base leaves source
			// null.
			source.minDistance = minDistance;
			source.maxDistance = maxDistance;
			source.rolloffMode = rollOffMode;
			source.dopplerLevel = 0;
		}

		protected override void OnPlay(AudioSource source)
		{
		}
	}
}
