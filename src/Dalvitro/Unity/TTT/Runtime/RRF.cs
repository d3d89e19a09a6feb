/*
 * Compares the player's card `AB` with a past card `BB` and remembers the last values it was
 * given, so callers can tell whether a value changed. Tier checks use the smaller `LB` of the two
 * cards. `VB`, `WB` and `XB` each return false on their first read and true on every later read.
 */
using System;
using UnityEngine;


namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class RRF
	{
		readonly HEB AB;
		readonly HEB BB;

		int CB;
		int DB;

		int? EB;
		byte FB;
		
		bool GB;
		bool HB;
		bool IB;
		byte JB;
		bool KB;

		public int SB { get; private set; }

		public string TB { get; private set; }

		public string UB { get; private set; }


		public RRF(HEB myCard, HEB pastCard, OFB positionType, int hp)
		{
			AB = myCard;
			BB = pastCard;

			TB = myCard.OB;
			UB = pastCard.OB;
			SB = hp;

			if (positionType==OFB.AB)
			{
				KB = true;
			}

			ZB    = positionType == OFB.AB ? new MG(234, 75) : new MG(234, 94);
			YB    = positionType == OFB.AB ? new MG(70, 104) : new MG(70, 134);
			EB   = null;
			GB = true;
			IB   = true;
			HB   = true;
		}


		/// <summary>
		/// `JB` holds the last value passed to `EC`, so its result is 1 or 0.2 depending on the
		/// most recent `EC` call.
		/// </summary>
		public float QB => AC(JB) ? 1 : 0.2f;

		public bool RB { get => KB; private set => KB = value; }

		public bool VB
		{
			get
			{
				if (GB)
				{
					GB = false;
					return false;
				}

				return true;
			}
		}

		public bool WB
		{
			get
			{
				if (HB)
				{
					HB = false;
					return false;
				}

				return true;
			}
		}

		public bool XB
		{
			get
			{
				if (IB)
				{
					IB = false;
					return false;
				}

				return true;
			}
		}

		public MG YB { get; private set; }

		public MG ZB { get; private set; }


		public bool AC(byte tier)
		{
			// With `AB.LB` 4 and `BB.LB` 2, the limit is 2: tier 2 passes and tier 3 fails.
			var num = System.Math.Min(AB.LB, BB.LB);

			return tier <= num;
		}

		public int BC(byte? i)
		{
			CB = i ?? -1;

			return CB;
		}

		public float CC(byte i)
		{
			DB = i;

			return DB;
		}

		/// <summary>
		/// Stores `j` in `FB` for `IC`, then maps 3 to 1, 5 to 2 and any other value to 0.
		/// </summary>
		public byte DC(byte j)
		{
			FB = j;

			switch (j)
			{
				case 3:
				{
					return 1;
				}

				case 5:
				{
					return 2;
				}

				default:
				{
					return 0;
				}
			}
		}

		public CSF.BSF EC(byte current)
		{
			JB = current;

			if (current > AB.LB)
			{
				return CSF.BSF.AB;
			}

			return CSF.BSF.BB;
		}

		public CSF.BSF FC(byte current)
		{
			if (current > BB.LB)
			{
				return CSF.BSF.AB;
			}

			return CSF.BSF.BB;
		}

		public bool GC(byte? i)
		{
			var num = i ?? -1;

			// Null maps to -1 here and in `BC`, so a null after `BC(null)` counts as no change.
			return !(CB==num);
		}

		public bool HC(byte variant)
		{
			// `EB` starts as null, so the first call reports a change. Every call stores the new
			// value.
			var same = EB == variant;

			EB = variant;

			return !same;
		}

		/// <summary>
		/// Compares with the value stored by `DC` and stores nothing.
		/// </summary>
		public bool IC(byte variant) => FB!=variant;
	}
}
