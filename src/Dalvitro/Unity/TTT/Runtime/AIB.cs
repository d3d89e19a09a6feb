using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class AIB : IDisposable
	{
		private readonly string AB;

		private readonly TG BB;

		public AIB(string tag)
		{
			this.AB = tag;
			this.BB = new TG();
		}

		/// <summary>
		/// Repeats on a timer: each tick runs a GC and then reschedules itself, until the timer is
		/// cleared.
		/// </summary>
		public void CB(float ignoreTimeS)
		{
			DisposableExtensions.SafeDispose(this.BB);
			this.BB.DB(ignoreTimeS, delegate
			{
				GC.Collect();
				this.CB(ignoreTimeS);
			});
		}

		public void DB()
		{
			GC.Collect();
			Resources.UnloadUnusedAssets();
		}

		public void DB(float ignoreTimeS)
		{
			DisposableExtensions.SafeDispose(this.BB);
			this.DB();
			this.CB(ignoreTimeS);
		}

		/// <summary>
		/// Runs one full cleanup after durationS; if ignoreTimeS is given, the repeating GC loop
		/// starts afterwards.
		/// </summary>
		public void EB(float durationS, float? ignoreTimeS = default(float?))
		{
			DisposableExtensions.SafeDispose(this.BB);
			this.BB.DB(durationS, delegate
			{
				this.DB();
				if (ignoreTimeS.HasValue)
				{
					this.CB(ignoreTimeS.Value);
				}
			});
		}

		public void FB(float delayS)
		{
			DisposableExtensions.SafeDispose(this.BB);
			this.BB.DB(delayS, new Action(this.HB));
		}

		public void Dispose()
		{
			DisposableExtensions.SafeDispose(this.BB);
		}

		public void GB()
		{
			this.BB.EB();
		}

		/// <summary>
		/// Runs a single cleanup, then clears the timer so it does not fire again.
		/// </summary>
		private void HB()
		{
			this.DB();
			this.Dispose();
		}
	}
}
