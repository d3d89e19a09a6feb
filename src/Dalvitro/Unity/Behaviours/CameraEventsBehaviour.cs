/*
 * Relays Unity's per-camera pre-cull message to PreCull subscribers, using a delegate that starts
 * as a no-op so raising it needs no null check.
 */
using System;
using System.Reflection;

namespace Dalvitro.Unity.Behaviours
{
	public class CameraEventsBehaviour : DalvitroBehaviour
	{
		private Action preCull = () => { };

		public event Action PreCull
		{
			add { preCull += value; }
			remove { preCull -= value; }
		}

		[Obfuscation(Feature = "renaming")]
		public void OnPreCull()
		{
            preCull();
		}

		protected override void OnDestroying()
		{
			base.OnDestroying();
			preCull = null;
		}
	}
}
