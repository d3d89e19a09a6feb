/*
 * Row data for a results list whose HB is a preset vertical position; DB creates count rows and
 * fills only HB. A count of 4 gives 144, 176, 226 and 258. Any other count gives 154, 186 and 236,
 * and every further index gets 0.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public struct MHC
	{
		public string FB { get; set; }
		public string GB { get; set; }
		public float HB { get; set; }
		public static MHC[] DB(int count)
		{
			var array = new MHC[count];
			for (int i = 0; i < count; ++i) array[i] = new MHC() { HB = RowPosition(i, count) };
			return array;
		}
		private static float RowPosition(int index, int count)
		{
			bool fourRows = count == 4;
			switch (index)
			{
				case 0:
					return fourRows ? 144f : 154f;
				case 1:
					return fourRows ? 176f : 186f;
				case 2:
					return fourRows ? 226f : 236f;
				case 3:
					return fourRows ? 258f : default(float);
				default:
					return default(float);
			}
		}
	}
}
