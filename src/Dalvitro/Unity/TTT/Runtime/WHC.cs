/*
 * Base for level-based pattern spawners. The constructor builds five FIC presets, each from four
 * Vector2 values, and subclasses fill HB with one weighted KIC sequence per level. JB must run
 * first because it creates the spawner that LB, KB and Dispose all use. LB picks the sequence for
 * a level and either spawns from it at once or defers the spawn through MC.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class WHC : IDisposable
	{
		protected readonly FIC AB;
		protected readonly FIC BB;
		protected readonly FIC CB;
		protected readonly FIC DB;
		protected readonly FIC EB;

		private EIC spawner;
		private KIC lastPattern;

		protected SC<KIC>[] HB;

		protected WHC()
		{
			BB = new FIC(
				new UnityEngine.Vector2(2.23f, 3.85f),
				new UnityEngine.Vector2(1.25f, 2.27f),
				new UnityEngine.Vector2(1.25f, 2.27f),
				new UnityEngine.Vector2(2.49f, 4.45f));

			CB = new FIC(
				new UnityEngine.Vector2(2.23f, 2f),
				new UnityEngine.Vector2(1.25f, 1.15f),
				new UnityEngine.Vector2(1.25f, 3.4f),
				new UnityEngine.Vector2(2.49f, 2.2f));

			DB = new FIC(
				new UnityEngine.Vector2(1.2f, 3.85f),
				new UnityEngine.Vector2(0.64f, 2.27f),
				new UnityEngine.Vector2(1.862f, 2.27f),
				new UnityEngine.Vector2(1.25f, 4.45f));

			AB = new FIC(
				new UnityEngine.Vector2(1.2f, 2f),
				new UnityEngine.Vector2(0.64f, 1.15f),
				new UnityEngine.Vector2(1.862f, 3.4f),
				new UnityEngine.Vector2(1.25f, 2.2f));

			EB = new FIC(
				new UnityEngine.Vector2(1f, 1f),
				new UnityEngine.Vector2(0.515f, 2.26f),
				new UnityEngine.Vector2(1.998f, 3.997f),
				new UnityEngine.Vector2(1f, 1f));
		}

		/// <summary>
		/// Pairs a pattern with its weight as an NC entry for the SC sequences built by subclasses.
		/// </summary>
		protected static NC<KIC> IB(Int32 weight, KIC pattern)
		{
			return new NC<KIC>(weight, pattern);
		}

		/// <summary>
		/// Returns this, so a subclass can be built and wired in one chained expression.
		/// </summary>
		public WHC JB(Action<FJD> callback)
		{
			spawner = new EIC(callback);

			return this;
		}

		public void Dispose()
		{
			UJ.AB(spawner);
		}

		public YCB KB()
		{
			return spawner.HB;
		}

		public void LB(Int32 level)
		{
			// Levels past the end reuse the last sequence: with five entries, level 7 uses HB[4].
			var sequence = level > HB.Length - 1 ? HB[HB.Length - 1] : HB[level];

			// When spawner.GB is true, the spawn is handed to MC.EB(spawner.IB) as a callback
			// instead of running now.
			if (spawner.GB)
			{
				MC.EB(spawner.IB).GB(() => { SpawnPattern(sequence); }).FB(null);
			}
			else
			{
				SpawnPattern(sequence);
			}
		}

		private void SpawnPattern(SC<KIC> sequence)
		{
			KIC pattern;
			var attempts = 0;

			do
			{
				pattern = sequence.DB();

				// When sequence.CB is at most 1, the first draw is taken even if it repeats the
				// last pattern.
				if (sequence.CB <= 1)
				{
					break;
				}

				attempts++;
			}
			while (ReferenceEquals(pattern, lastPattern) && attempts < 30);

			lastPattern = pattern;

			spawner.MB(pattern.HB, pattern.GB, pattern.FB);
		}
	}
}
