/*
 * Converts WBB instances to short codes and back: "1", "2|" plus the ZIB's KB as an int, "3", "4",
 * otherwise "0". BB takes the first digit run and any text after a pipe. "2|5" gives ZIB((SZB)5),
 * "2" or "2|x" gives ZIB((SZB)0), and "0", unknown ids or no digits give TNC.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.RegularExpressions;

namespace Dalvitro.Unity.TTT.Runtime
{
	public static class BCB
	{
		public static string AB(WBB a)
		{
			if (a is VIB)
			{
				return "1";
			}
			if (a is ZIB)
			{
				ZIB wiring = (ZIB) a;
				return "2|" + (int) wiring.KB;
			}
			if (a is XBB)
			{
				return "3";
			}
			if (a is AJB)
			{
				return "4";
			}
			return "0";
		}

		public static WBB BB(string a)
		{
			Match match = Regex.Match(a, "(?<id>\\d+)(\\|(?<data>.+))?");
			if (!match.Success)
			{
				return new TNC();
			}
			// int.Parse throws OverflowException for a digit run beyond int range.
			switch (int.Parse(match.Groups["id"].Value))
			{
			case 1:
				return new VIB();
			case 2:
				int data = 0;
				if (match.Groups["data"].Success)
				{
					int.TryParse(match.Groups["data"].Value, out data);
				}
				return new ZIB((SZB) data);
			case 3:
				return new XBB();
			case 4:
				return new AJB();
			default:
				return new TNC();
			}
		}
	}
}
