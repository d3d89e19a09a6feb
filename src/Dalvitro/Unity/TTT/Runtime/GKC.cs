/*
 * Wraps a VRC launcher in an Idle, Launching or Launched state. DB launches only from Idle,
 * calling launcher.IC or launcher.GC at random with OnLaunchComplete. That callback marks the
 * state Launched and calls launcher.QC. The CB event forwards subscriptions to launcher.EC.
 */
using System;
using UnityEngine;
using Lanrimex.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class GKC : IDisposable
	{
		private readonly VRC launcher;

		private LaunchState state;

		public GKC(CTB a)
		{
			launcher = new VRC(a, false, default(float?), false);
			launcher.DC += new System.Action(this.OnLaunched);
			launcher.ZB(null);
			launcher.HD = new Vector3(0f, 23f, 0f);
		}

		public event System.Action<float> CB
		{
			add
			{
				launcher.EC += value;
			}
			remove
			{
				launcher.EC -= value;
			}
		}

		public void DB()
		{
			if (state != LaunchState.Idle)
			{
				return;
			}
			// Integer Random.Range excludes the upper bound, so this yields 0 or 1 with equal
			// odds.
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				Launch(new System.Action<System.Action>(launcher.IC));
			}
			else
			{
				Launch(new System.Action<System.Action>(launcher.GC));
			}
		}

		public void Dispose()
		{
			UJ.AB(launcher);
		}

		public void EB()
		{
			launcher.MC();
		}

		public void FB()
		{
			launcher.OC();
		}

		public void GB()
		{
			launcher.JC();
		}

		private void Launch(System.Action<System.Action> a)
		{
			// The state changes before the call, so a completion that fires synchronously still
			// ends as Launched.
			state = LaunchState.Launching;
			a(new System.Action(this.OnLaunchComplete));
		}

		private void OnLaunched()
		{
		}

		private void OnLaunchComplete()
		{
			state = LaunchState.Launched;
			launcher.QC();
		}

		private enum LaunchState
		{
			Idle,
			Launching,
			Launched
		}
	}
}
