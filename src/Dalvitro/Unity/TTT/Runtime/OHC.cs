/*
 * Maps a count to one of five PHC bands: under 11 gives AB, 11–12 BB, 13–15 CB, 16–18 DB, and 19
 * or more EB, so 14 gives CB. Each result also goes through the Best setter.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class OHC
	{
		private PHC best;
		public OHC() {}
		private PHC Best
		{
			set
			{
				// A value below the stored one is ignored, so best only moves up under PHC's
				// ordering; an equal value is stored again.
				if (value < best) return;
				best = value;
			}
		}
		public PHC CB(int count)
		{
			if (count < 11)
			{
				var t = PHC.AB;
				Best = t;
				return t;
			}
			else if (count < 13)
			{
				var t = PHC.BB;
				Best = t;
				return t;
			}
			else if (count < 16)
			{
				var t = PHC.CB;
				Best = t;
				return t;
			}
			else if (count < 19)
			{
				var t = PHC.DB;
				Best = t;
				return t;
			}
			var t2 = PHC.EB;
			Best = t2;
			return t2;
		}
	}
}
