/*
 * Schedules garbage collection through one shared timer: each scheduling call first passes the
 * timer to SafeDispose, then hands TG.DB a delay and a callback. MinorCleanEvery's callback
 * collects and then calls MinorCleanEvery again with the same interval, so the cycle re-arms
 * itself each time it fires. FullCleanNow also unloads unused assets.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RuntimeMemoryCleaner : IDisposable
	{
		private readonly string name;

		private readonly TG timer;

		public RuntimeMemoryCleaner(string tag)
		{
			this.name = tag;
			this.timer = new TG();
		}

		public void MinorCleanEvery(float ignoreTimeS)
		{
			DisposableExtensions.SafeDispose(this.timer);
			this.timer.DB(ignoreTimeS, delegate
			{
				GC.Collect();
				this.MinorCleanEvery(ignoreTimeS);
			});
		}

		public void FullCleanNow()
		{
			GC.Collect();
			Resources.UnloadUnusedAssets();
		}

		public void FullCleanNow(float ignoreTimeS)
		{
			DisposableExtensions.SafeDispose(this.timer);
			this.FullCleanNow();
			this.MinorCleanEvery(ignoreTimeS);
		}

		/// <summary>
		/// When ignoreTimeS is given, the delayed full clean goes on into a repeating minor clean
		/// with that interval.
		/// </summary>
		public void FullCleanIn(float durationS, float? ignoreTimeS = default(float?))
		{
			DisposableExtensions.SafeDispose(this.timer);
			this.timer.DB(durationS, delegate
			{
				this.FullCleanNow();
				if (ignoreTimeS.HasValue)
				{
					this.MinorCleanEvery(ignoreTimeS.Value);
				}
			});
		}

		public void CleanThenDispose(float delayS)
		{
			DisposableExtensions.SafeDispose(this.timer);
			this.timer.DB(delayS, new Action(this.FullCleanThenDispose));
		}

		public void Dispose()
		{
			DisposableExtensions.SafeDispose(this.timer);
		}

		public void Stop()
		{
			this.timer.EB();
		}

		private void FullCleanThenDispose()
		{
			this.FullCleanNow();
			this.Dispose();
		}
	}
}
