/*
 * Fades linearly from 1 to 0. Each read of Level adds Time.deltaTime, so with one read per frame a
 * 2-second fade read at 0.5 seconds gives 0.75. Start takes effect only once.
 */
using UnityEngine;

namespace Dalvitro.Unity.TTT.Audio
{
	public class SoundFader
	{
		private float elapsedTime;

		private bool started;

		private float targetTime;

		public bool Complete { get; private set; }

		public float Level
		{
			get
			{
				if (!started)
				{
					return 1;
				}
				else if (Complete)
				{
					return 0;
				}
				else
				{
					elapsedTime += Time.deltaTime;
					var level = (elapsedTime / targetTime);
					if (level >= 1)
					{
						Complete = true;
						return 0;
					}
					else
					{
						return 1 - level;
					}
				}
			}
		}

		public void Start(float time)
		{
			if (started)
			{
				return;
			}

			started = true;
			targetTime = time;
			elapsedTime = 0;
			Complete = false;
		}
	}
}
