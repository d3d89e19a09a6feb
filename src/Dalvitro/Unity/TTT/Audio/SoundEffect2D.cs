/*
 * A non-positional effect that passes a constant multiplier of 1 to the base and adds nothing when
 * it plays.
 */
using System;
using Dalvitro.Unity.Widgets;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Audio
{
	public class SoundEffect2D : SoundEffect
	{
		public SoundEffect2D(
			AudioClip clip,
			string name,
			IInstance sourceInstance,
			Func<float> getVolume,
			bool disposeOnComplete = true) : base(name, clip, sourceInstance, getVolume, 1, disposeOnComplete)
		{
		}

		protected override void OnPlay(AudioSource source)
		{
		}
	}
}
