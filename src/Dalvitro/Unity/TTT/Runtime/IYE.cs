/*
 * Runs a 32-player knockout event. A new event draws players with a random offset and builds a VXE
 * bracket. A restored event rebuilds its controllers and players from a saved UYD, then either
 * restores a finished state or resumes the bracket. Match results arrive through SC and TC, which
 * choose what the continue callback QC runs next: advancing the bracket or finishing as
 * eliminated. Final round, place and reward factor derive from the bracket's LB.EB, and FC writes
 * the WB state, the bracket and the players back into a UYD.
 */
using System;
using System.Linq;
using UnityEngine;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class IYE : ATC<WSB>, CMB
	{
		public IYE(DTO.UYD dto, FEF page) :
		base(dto)
		{
			// VB and UB must exist before XTB is built, because it receives both along with TC, SC
			// and QC as callbacks.
			this.VB = new QIC(SXB.RB, FVB.BB(), dto.EB.AB, false);
			UB = new WSB(AB.GB, AB.JB);
			IYE iye = this;
			QIC r = this.VB;
			WSB s = UB;
			XTB xTB;
			Action p = new Action(this.QC);
			xTB = new XTB(r, s, AD, ND, MD, TC, SC, p);
			iye.WB = xTB;

			EMB emb = new EMB(dto.PB);
			this._players = emb.CB.ToArray();

			// When dto.OB is set, no TB or bracket is created; only WB and CD are restored.
			if (dto.OB)
			{
				this.WB.QW(dto.EB);
				CD(dto.BB);
				return;
			}
			TB = new MMB(this.VB.TB);
			this._bracket = new VXE(emb, dto.IB, base.AB, AD, this.RC, WinTournament, page);
			// A value in dto.IB.BB restores WB through QW and passes DPD.JB to BJ.AB(0.2f);
			// otherwise WB.HW is used.
			if (dto.IB.BB.HasValue)
			{
				this.WB.QW(dto.EB);
				BJ.AB(0.2f).BB(DPD.JB);
				return;
			}
			this.WB.HW(dto.EB);
		}

		public IYE(DTO.SDC tournamentDto, QIC mainController, int[] topSeedings, FEF page) :
		base(tournamentDto)
		{
			this.VB = mainController;
			// topSeedings is passed as both seeding arguments of the draw.
			this._players = DrawPlayers(SXB.XB.UB, SXB.XB.RB, topSeedings, topSeedings);
			int num = this._players.Length;
			// Any player count other than 32 throws before UB and the bracket are built.
			if (num != 32)
			{
				throw new InvalidOperationException("Knockout tournaments require 32 players, not " + this._players.Length);
			}
			UB = new WSB(tournamentDto.GB, tournamentDto.JB);
			this._bracket = new VXE(tournamentDto, this._players, AD, this.RC, WinTournament, page);
		}

		private static RSC[] DrawPlayers(string key, ushort code, int[] topSeedings, int[] seedings)
		{
			// Unity's integer Range excludes its maximum, so offset is 0 to 31.
			int offset = UnityEngine.Random.Range(0, 32);
			GEC draw = new GEC(key, code, topSeedings, seedings, offset);
			return draw.FB();
		}

		private static string RoundResultText(int gameWeekRound)
		{
			if (gameWeekRound == 2)
			{
				return NCB.CB("CommonTranslations.Finalist");
			}
			if (gameWeekRound == 3)
			{
				return NCB.CB("CommonTranslations.SemiFinalist");
			}
			if (gameWeekRound == 4)
			{
				return NCB.CB("CommonTranslations.QuarterFinalist");
			}
			if (gameWeekRound == 5)
			{
				return NCB.CB("KnockoutEvent.SecondRoundExit");
			}
			// Any value outside 2 to 6 yields an empty string.
			if (gameWeekRound != 6)
			{
				return string.Empty;
			}
			return NCB.CB("KnockoutEvent.FirstRoundExit");
		}

		private static ODD RoundPlace(int gameWeekRound)
		{
			if (gameWeekRound == 2)
			{
				return ODD.CB;
			}
			// Only 2 and 3 map to distinct places; every other round, including 4 to 6, gives
			// ODD.AB.
			if (gameWeekRound != 3)
			{
				return ODD.AB;
			}
			return ODD.DB;
		}

		public override UXB HC(Action action)
		{
			return Dalvitro.Unity.TTT.Runtime.MD.DB<AHB>().Tournament.CreateKnockoutHorizontalForRound(this.AB, this._bracket.LB.FB.IB, this._bracket.LB.GB, action, new Action<BDB>(this.HandleBack));
		}

		public override SZD FC()
		{
			DTO.UYD uyd = new DTO.UYD
			{
				EB = this.WB.OP(),
				IB = this._bracket.PB(),
				PB = this._players.Select(new Func<RSC, GAE>(ToPlayerDto)).ToArray<GAE>()
			};
			base.FC(uyd);
			return new SZD
			{
				DB = uyd
			};
		}

		protected override string PC(ODD place)
		{
			return CDC.JB(place);
		}

		protected override void QC()
		{
			// Runs whatever SC or TC last stored in _onContinue.
			Dalvitro.Unity.TTT.Runtime.ZC.WC.HB();
			ZF.BB(this._onContinue);
		}

		protected override void JC()
		{
			base.JC();
			IJ.AB(this._bracket);
			IJ.AB(this.HB);
			IJ.AB(this.UB);
			IJ.AB(this.WB);
		}

		protected override void RC(TID groupMaseKey, BDB view)
		{
			if (this._bracket.MB)
			{
				// XB and YB on the main controller are set to the same translated text.
				this.VB.XB = (this.VB.YB = NCB.CB("KnockoutEvent.TournamentPoint"));
			}
			base.RC(groupMaseKey, view);
		}

		protected override void SC(SMD dto)
		{
			KRB.GB.FB.DB();
			this.YC();
			this.IC();
			this.XC();
			if (this._bracket.MB)
			{
				this.UB.LB();
			}
			// When eliminated, continue ends the event instead of advancing the bracket.
			this._onContinue = new Action(this.FinishEliminated);
		}

		protected override void TC(SMD dto)
		{
			this.YC();
			this.ZC(dto, this.VB);
			if (this._bracket.MB)
			{
				this.UB.MB();
			}
			this._onContinue = delegate
			{
				// After a win, continue hands this match's result to the bracket to advance.
				this._bracket.OB(dto);
			};
		}

		protected override void LC()
		{
			TID tid = TID.XB(this._bracket.NB.PB);
			base.GC(tid);
		}

		private float RewardFactor()
		{
			// Example: an LB.EB of 4 gives 6 - 4 = 2, so the factor is 1 / UJ.KB(2, 2).
			int num = 6 - this._bracket.LB.EB;
			return 1f / UJ.KB(2f, (float)num);
		}

		private void WinTournament()
		{
			GQB gqb = GQB.DQB;
			ODD odd;
			// Records place ODD.BB and round 1, and the reward uses a factor of 1, unlike
			// FinishEliminated.
			gqb.TPB.BB(odd = ODD.BB);
			int num = 1;
			gqb.TPB.AB(num);
			Dalvitro.Unity.TTT.Runtime.ZC.WC.HB();
			KRB.GB.FB.FB();
			base.ED(1);
			this.IC();
			this.KC();
			OOD.GB();
			int num2 = base.VC(1f);
			IJ.AB(this._bracket);
			base.DD(NCB.CB("KnockoutEvent.FirstPlace"), odd, num2);
		}

		private void HandleBack(BDB view)
		{
			base.RC();
		}

		private static GAE ToPlayerDto(RSC p)
		{
			return p.XB();
		}

		private void FinishEliminated()
		{
			// Example: an LB.EB of 3 gives 4, which maps to the quarter-finalist text and ODD.AB.
			int num = 7 - this._bracket.LB.EB;
			base.ED(num);
			ODD odd = IYE.RoundPlace(num);
			GQB gqb = GQB.DQB;
			gqb.TPB.BB(odd);
			gqb.TPB.AB(num);
			IJ.AB(this._bracket);
			base.DD(IYE.RoundResultText(num), odd, base.VC(this.RewardFactor()));
		}

		private readonly VXE _bracket;
		private readonly RSC[] _players;
		private Action _onContinue;
	}
}
