/*
 * Counts two things for one run. XB is raised by EC and read back scaled as YB. DC is raised by
 * FC, and its exact matches against the bronze, silver and gold thresholds set the medal rank,
 * title, fraction and BAD value and fire the matching event. HC snapshots all six values into a
 * QUD and GC restores them, so a saved run can resume.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class QHC
	{
		private readonly Int32 multiplier;
		private readonly Int32 bronzeThreshold;
		private readonly Int32 goldThreshold;
		private readonly Int32? bonusThreshold;
		private readonly Int32 silverThreshold;

		/// <summary>
		/// The delegates start as empty lambdas, so FC can invoke them with no subscribers.
		/// </summary>
		private Action bonusReached = () => { };
		private Action bronzeReached = () => { };
		private Action goldReached = () => { };
		private Action silverReached = () => { };

		public QHC(Int32? bonusThreshold, Int32 multiplier, Int32 bronzeThreshold, Int32 silverThreshold, Int32 goldThreshold)
		{
			this.bonusThreshold = bonusThreshold;
			this.multiplier = multiplier;
			this.bronzeThreshold = bronzeThreshold;
			this.silverThreshold = silverThreshold;
			this.goldThreshold = goldThreshold;
			// Until the bronze threshold is hit, ZB stays Int32.MaxValue and the title stays "Big
			// Loser!".
			ZB = Int32.MaxValue;
			AC = "Big Loser!";
		}

		public Int32 XB { get; private set; }
		/// <summary>
		/// With multiplier 5, an XB of 7 gives a YB of 35.
		/// </summary>
		public Int32 YB => XB * multiplier;
		public Int32 ZB { get; private set; }
		public String AC { get; private set; }
		public BAD BC { get; private set; }
		public Single CC { get; private set; }
		public Int32 DC { get; private set; }

		public void EC()
		{
			XB++;
		}

		public void FC()
		{
			Int32 previous;
			DC = (previous = DC) + 1;

			// These use equality in an else-if chain. Each medal is set once, on the exact call
			// that reaches it, and if two thresholds are equal only the earlier branch runs.
			if (DC == bronzeThreshold)
			{
				ZB = 3;
				AC = "Bronze Medalist";
				CC = 1.0f / 4.0f;
				BC = BAD.DB;

				bronzeReached();
			}
			else if (DC == silverThreshold)
			{
				ZB = 2;
				AC = "Silver Medalist";
				CC = 2.0f / 4.0f;
				BC = BAD.CB;

				silverReached();
			}
			else if (DC == goldThreshold)
			{
				ZB = 1;
				AC = "Gold Medalist";
				// Gold sets CC to 3/3, which is 1.0; bronze gives 0.25 and silver 0.5.
				CC = 3.0f / 3.0f;
				BC = BAD.BB;

				goldReached();
			}

			// This fires once, on the step that passes the threshold: with threshold 5, previous 5
			// and DC 6 fire it. A null bonusThreshold makes both lifted comparisons false, so the
			// event never fires.
			if (previous <= bonusThreshold && DC > bonusThreshold)
			{
				bonusReached();
			}
		}

		/// <summary>
		/// Restoring assigns the values directly and fires no events, even when the restored DC is
		/// past a threshold.
		/// </summary>
		public void GC(QUD state)
		{
			XB = state.AB;
			ZB = state.BB;
			AC = state.CB;
			BC = (BAD)state.DB;
			CC = state.EB;
			DC = state.FB;
		}

		public QUD HC()
		{
			var state = new QUD
					{
						AB = XB,
						BB = ZB,
						CB = AC,
						DB = (Int32)BC,
						EB = CC,
						FB = DC
					};

			return state;
		}

		public event Action TB
		{
			add => bonusReached += value;
			remove => bonusReached -= value;
		}

		public event Action UB
		{
			add => bronzeReached += value;
			remove => bronzeReached -= value;
		}

		public event Action VB
		{
			add => goldReached += value;
			remove => goldReached -= value;
		}

		public event Action WB
		{
			add => silverReached += value;
			remove => silverReached -= value;
		}
	}
}
