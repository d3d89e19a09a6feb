/*
 * Game mode in which a GKC launcher feeds an ATC rally, with a QTC component added to
 * LLD.HLD.FB.LL as its view. The constructor routes the three FJD callbacks to the rally's events
 * and configures the rally with f and g. Each overridden FEC hook calls the matching methods on
 * the launcher, rally and view. Launch progress from CB is copied into the view's LP.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dalvitro.Unity.TTT.Runtime.Experiment.Debugging;
using UnityEngine;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime.Events;
using Lanrimex.Core;
using Object = UnityEngine.Object;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class KKC : FEC
	{
		private readonly QTC launcherView;

		private readonly GKC ballLauncher;

		private readonly ATC rally;

		public KKC(CTB a, Action<FJD> b, Action<FJD> d, Action<FJD> e, int f, XJC g)
		{
			this.ballLauncher = new GKC(a);
			this.rally = new ATC();
			this.rally.LB += b;
			this.rally.MB += d;
			this.rally.KB += e;
			this.rally.PB(f, g);
			this.launcherView = LLD.HLD.FB.LL.AddComponent<QTC>();
			this.launcherView.DK();
		}

		protected override void BD()
		{
			this.rally.OB();
			this.ballLauncher.CB += this.OnLaunchProgress;
			this.launcherView.EK();
			this.ballLauncher.GB();
		}

		protected override void CD()
		{
			UJ.AB(this.ballLauncher);
			UJ.AB(this.rally);
			if (this.launcherView != null)
			{
				Object.Destroy(this.launcherView);
			}
		}

		protected override void DD()
		{
			this.ballLauncher.EB();
			this.rally.QB();
			this.launcherView.DK();
		}

		protected override IEnumerator ED(Action a)
		{
			this.ballLauncher.DB();
			// The continuation runs immediately after DB, and the coroutine then ends without
			// yielding a value.
			a();
			yield break;
		}

		protected override void FD()
		{
			this.ballLauncher.FB();
			this.rally.RB();
			this.launcherView.EK();
		}

		protected override void GD()
		{
			this.rally.SB();
		}

		private void OnLaunchProgress(float a)
		{
			this.launcherView.LP = a;
		}
	}
}
