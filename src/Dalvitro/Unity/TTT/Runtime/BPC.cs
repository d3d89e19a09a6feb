/*
 * Turns a running call count into a stepped index from 0 to 11. Each DB call bumps a counter,
 * picks the band that holds the new count, and stores the result in CB, so callers can read the
 * latest index without advancing the count.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class BPC : ZOC
	{

		/// <summary>
		/// Number of DB calls so far; nothing shown resets it.
		/// </summary>
		private int hitCount;

		public int CB
		{
			get
			{
				return this.currentSquareIndex;
			}
			private set
			{
				this.currentSquareIndex = value;
			}
		}

		public BPC()
		{
		}

		/// <summary>
		/// The bands are uneven: call 1 gives 0, calls 2–6 give 1, 7–14 give 2, 15–24 give 3 and
		/// 25–39 give 4, then 40–44, 45–52, 53–59, 60–69, 70–79 and 80–89 give 5 through 10.
		/// Example: the tenth call makes hitCount 10, fails the &lt; 7 test, passes &lt; 15 and
		/// returns 2.
		/// </summary>
		public int DB()
		{
			this.hitCount++;
			if (this.hitCount < 2)
			{
				int result;
				this.CB = (result = 0);
				return result;
			}
			if (this.hitCount < 7)
			{
				int result2;
				this.CB = (result2 = 1);
				return result2;
			}
			if (this.hitCount < 15)
			{
				int result3;
				this.CB = (result3 = 2);
				return result3;
			}
			if (this.hitCount < 25)
			{
				int result4;
				this.CB = (result4 = 3);
				return result4;
			}
			if (this.hitCount < 40)
			{
				int result5;
				this.CB = (result5 = 4);
				return result5;
			}
			if (this.hitCount < 45)
			{
				int result6;
				this.CB = (result6 = 5);
				return result6;
			}
			if (this.hitCount < 53)
			{
				int result7;
				this.CB = (result7 = 6);
				return result7;
			}
			if (this.hitCount < 60)
			{
				int result8;
				this.CB = (result8 = 7);
				return result8;
			}
			if (this.hitCount < 70)
			{
				int result9;
				this.CB = (result9 = 8);
				return result9;
			}
			if (this.hitCount < 80)
			{
				int result10;
				this.CB = (result10 = 9);
				return result10;
			}
			if (this.hitCount < 90)
			{
				int result11;
				this.CB = (result11 = 10);
				return result11;
			}
			// From the 90th call on, the index stays at 11.
			int result12;
			this.CB = (result12 = 11);
			return result12;
		}

		private int currentSquareIndex;
	}
}
