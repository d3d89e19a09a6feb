/*
 * Each DB call adds one to a count and maps it to a level. Calls 1–2 give 0, 3–9 give 1, 10–19
 * give 2, 20–29 give 3, and later calls give 4.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class THC : SHC
	{
		private Int32 count;

		public THC()
		{
		}

		public Int32 CB { get; private set; }

		public Int32 DB()
		{
			count++;

			if (count < 3)
			{
				return CB = 0;
			}

			if (count < 10)
			{
				return CB = 1;
			}

			if (count < 20)
			{
				return CB = 2;
			}

			if (count < 30)
			{
				return CB = 3;
			}

			return CB = 4;
		}
	}
}
