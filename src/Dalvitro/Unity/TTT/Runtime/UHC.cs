/*
 * Each DB call adds one to a count and maps it to a level from 0 to 11. Calls 1 gives 0, 2–6 give
 * 1, and so on up to calls 80–89 giving 10 and call 90 onward giving 11. CB holds the last level
 * returned.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class UHC : SHC
	{
		private Int32 count;

		public UHC()
		{
		}

		public Int32 CB { get; private set; }

		public Int32 DB()
		{
			count++;

			if (count < 2)
			{
				return CB = 0;
			}

			if (count < 7)
			{
				return CB = 1;
			}

			if (count < 15)
			{
				return CB = 2;
			}

			if (count < 25)
			{
				return CB = 3;
			}

			if (count < 40)
			{
				return CB = 4;
			}

			// The band widths are uneven: 45–52 is eight calls wide, while 40–44 is only five.
			if (count < 45)
			{
				return CB = 5;
			}

			if (count < 53)
			{
				return CB = 6;
			}

			if (count < 60)
			{
				return CB = 7;
			}

			if (count < 70)
			{
				return CB = 8;
			}

			if (count < 80)
			{
				return CB = 9;
			}

			if (count < 90)
			{
				return CB = 10;
			}

			return CB = 11;
		}
	}
}
