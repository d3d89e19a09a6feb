/*
 * Turns a reputation value, via CNC.MB, into a text value and three four-slot icon arrays, one for
 * each level of that result.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
    public sealed class WVB
	{
		public WVB(int reputation)
		{
			GB = CNC.MB(reputation);
			KB = GB.SB;
			HB = BuildLevelIcons(GB.PB);
			IB = BuildLevelIcons(GB.VB);
			JB = BuildLevelIcons(GB.XB);
		}

		/// <summary>
		/// A level of 2.5 gives DB, DB, EB, AB. Slots at or below the level get DB, the one slot
		/// partly covered gets EB, and the rest get AB.
		/// </summary>
		private static YH[] BuildLevelIcons(float level)
		{
			YH[] objArray = new YH[4];
			for (int i = 0; i < 4; i++)
			{
				int num = i + 1;
				if (num <= level)
				{
					objArray[i] = YQ.DB;
				}
				else if (num >= level + 1f)
				{
					objArray[i] = YQ.AB;
				}
				else
				{
					objArray[i] = YQ.EB;
				}
			}
			return objArray;
		}

		public CNC GB { get; private set; }

		public YH[] HB { get; private set; }

		public YH[] IB { get; private set; }

		public YH[] JB { get; private set; }

		public string KB { get; private set; }
	}
}
