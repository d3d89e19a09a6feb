/*
 * Builds a bracket-cup snapshot in layers, each calling the one below it. NB fills 16 first-round
 * rows; OB adds 8, PB adds 4, QB adds 2 and RB adds the final. Each layer replaces the title with
 * XJ.BB of its own page entry and tournament.JB, and resets TB and YB. It then calls Set on one
 * match of its own list, so the outermost layer's names win whenever that match has a flagged
 * player. The row index passed to CYE is 0 for the first round up to 4 for the final, and is
 * compared against each player's MB.
 */
using System.Collections.Generic;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class FYE : EYE
	{
		/// <summary>
		/// The matches list needs at least 16 entries, and number must index into it; that entry
		/// supplies the first winner and loser names.
		/// </summary>
		public static FYE NB(SDC tournament, int number, IList<DMB> matches, FEF page)
		{
			FYE bracketCup = new FYE();
			bracketCup.UB = tournament;
			bracketCup.DC = XJ.BB(page.IB.IB, new object[] { tournament.JB });
			bracketCup.AC = new CYE[16];
			bracketCup.TB = number;
			for (int i = 0; i < 16; i++)
			{
				RSC[] players = matches[i].KB;
				bracketCup.AC[i] = new CYE(0, players);
			}
			Set(bracketCup, matches[number]);
			// A GB value other than the three handled leaves EC null.
			if (tournament.GB == IIC.BB)
			{
				bracketCup.EC = new FDC();
			}
			else if (tournament.GB == IIC.CB)
			{
				bracketCup.EC = new IDC();
			}
			else if (tournament.GB == IIC.DB)
			{
				bracketCup.EC = new GDC();
			}
			return bracketCup;
		}

		public static FYE OB(SDC tournament, int rounds, int number, IList<DMB> current, IList<DMB> previous, FEF page)
		{
			// NB receives rounds in its number slot, so its Set reads current[rounds], and its TB
			// is overwritten just below.
			FYE bracketCup = NB(tournament, rounds, current, page);
			bracketCup.DC = XJ.BB(page.HB.IB, new object[] { tournament.JB });
			bracketCup.BC = new CYE[8];
			bracketCup.YB = rounds;
			bracketCup.TB = number;
			for (int i = 0; i < 8; i++)
			{
				RSC[] players = previous[i].KB;
				bracketCup.BC[i] = new CYE(1, players);
			}
			// Names from previous[number] replace those from NB only when one of that match's
			// players has TB set.
			Set(bracketCup, previous[number]);
			return bracketCup;
		}

		public static FYE PB(SDC tournament, int rounds, int number, IList<DMB> current, IList<DMB> previous, IList<DMB> twoAgo, FEF page)
		{
			// Inner layers get 0 for rounds and number, so OB's Set reads previous[0] and NB's
			// reads current[0]. Only this call's TB and YB survive.
			FYE bracketCup = OB(tournament, 0, 0, current, previous, page);
			bracketCup.DC = XJ.BB(page.GB.IB, new object[] { tournament.JB });
			bracketCup.TB = number;
			bracketCup.YB = rounds;
			bracketCup.ZB = new CYE[4];
			for (int i = 0; i < 4; i++)
			{
				RSC[] players = twoAgo[i].KB;
				bracketCup.ZB[i] = new CYE(2, players);
			}
			Set(bracketCup, twoAgo[number]);
			return bracketCup;
		}

		public static FYE QB(SDC tournament, int rounds, int number, IList<DMB> current, IList<DMB> previous, IList<DMB> twoAgo, IList<DMB> threeAgo, FEF page)
		{
			FYE bracketCup = PB(tournament, 0, 0, current, previous, twoAgo, page);
			bracketCup.DC = XJ.BB(page.KB.IB, new object[] { tournament.JB });
			bracketCup.TB = number;
			bracketCup.YB = rounds;
			bracketCup.CC = new CYE[2];
			for (int i = 0; i < 2; i++)
			{
				RSC[] players = threeAgo[i].KB;
				bracketCup.CC[i] = new CYE(3, players);
			}
			Set(bracketCup, threeAgo[number]);
			return bracketCup;
		}

		public static FYE RB(SDC tournament, int rounds, IList<DMB> current, IList<DMB> previous, IList<DMB> twoAgo, IList<DMB> threeAgo, DMB finalMatch, FEF page)
		{
			// RB takes no number, so TB keeps the 0 passed to QB.
			FYE bracketCup = QB(tournament, 0, 0, current, previous, twoAgo, threeAgo, page);
			bracketCup.DC = XJ.BB(page.JB.IB, new object[] { tournament.JB });
			bracketCup.YB = rounds;
			// The final is a single row whose players are compared against line index 4.
			bracketCup.VB = new CYE(4, finalMatch.KB);
			Set(bracketCup, finalMatch);
			return bracketCup;
		}

		/// <summary>
		/// Player 0's flag is checked first, so if both have TB set, player 0 becomes the winner.
		/// If neither does, WB and XB keep what an earlier layer stored, or null on a fresh NB.
		/// </summary>
		private static void Set(FYE bracketCup, DMB match)
		{
			bool pointFromPlayer = match.KB[0].TB;
			bool pointFromOpponent = match.KB[1].TB;

			if (pointFromPlayer)
			{
				bracketCup.WB = match.KB[0].UB;
				bracketCup.XB = match.KB[1].UB;
			}
			else if (pointFromOpponent)
			{
				bracketCup.WB = match.KB[1].UB;
				bracketCup.XB = match.KB[0].UB;
			}
		}

		public int TB
		{
			get { return _number; }
			private set { _number = value; }
		}

		public SDC UB
		{
			get { return _tournament; }
			private set { _tournament = value; }
		}


		public CYE VB
		{
			get { return _finalMatch; }
			private set { _finalMatch = value; }
		}

		public string WB
		{
			get { return _winnerName; }
			private set { _winnerName = value; }
		}

		public string XB
		{
			get { return _loserName; }
			private set { _loserName = value; }
		}

		public int YB
		{
			get { return _rounds; }
			private set { _rounds = value; }
		}

		public CYE[] ZB
		{
			get { return _quarterMatches; }
			private set { _quarterMatches = value; }
		}

		public CYE[] AC
		{
			get { return _firstRoundMatches; }
			private set { _firstRoundMatches = value; }
		}

		public CYE[] BC
		{
			get { return _secondRoundMatches; }
			private set { _secondRoundMatches = value; }
		}

		public CYE[] CC
		{
			get { return _semiMatches; }
			private set { _semiMatches = value; }
		}

		public string DC
		{
			get { return _title; }
			private set { _title = value; }
		}

		public DDC EC
		{
			get { return _reward; }
			private set { _reward = value; }
		}
		private int _number;
		private SDC _tournament;
		private CYE _finalMatch;
		private string _winnerName;
		private string _loserName;
		private int _rounds;
		private CYE[] _quarterMatches;
		private CYE[] _firstRoundMatches;
		private CYE[] _secondRoundMatches;
		private CYE[] _semiMatches;
		private string _title;
		private DDC _reward;
	}
}
