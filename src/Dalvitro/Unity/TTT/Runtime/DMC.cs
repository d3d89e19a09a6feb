/*
 * Runs a knockout tournament of 32 players. It is either rebuilt from a saved IUD or started fresh
 * with a player list built by SWB. AD and BD store a deferred step in afterResult, which YC hands
 * to HG.BB. AD's step is OnKnockedOut, which sets the placing and prize. BD's step is
 * AdvanceRound, which calls knockout.NB. OnChampion is passed to EMC when it is built. KC saves
 * the knockout and player data that the loading constructor reads back.
 */
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime.BD;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class DMC : YLC<LKB>
	{
		private readonly EMC knockout;
		private readonly OLC[] players;
		private Action afterResult;

		public DMC(IUD a) : base((FUD)a)
		{
			YB = new AAC((NHB)JPB.QB, UMB.BB(), a.EB.AB, false);
			XB = new LKB(AB.get_GB(), AB.get_JB());
			ZB = new MLB(YB, XB, ID, ZD, YD, BD, AD, YC);
			DDB b = new DDB(a.PB);
			// Players are rebuilt before the OB check, so both branches restore them, while
			// knockout is built only when OB is false.
			players = b.CB.ToArray();
			if (((FUD)a).OB) {
				ZB.UG(a.EB);
				KD(((FUD)a).BB);
			} else {
				WB = new KDB(YB.get_UB());
				knockout = new EMC(b, a.IB, AB, ID, ZC, OnChampion);
				// A saved IB.BB value takes the ZB.UG path with a call scheduled through
				// NJ.AB(0.2f); no value takes ZB.LG.
				if (!a.IB.BB.HasValue) {
					ZB.LG(a.EB);
				} else {
					ZB.UG(a.EB);
					NJ.AB(0.2f).BB(GMD.JB);
				}
			}
		}

		public DMC(SVB a, AAC b, int[] d) : base(a)
		{
			YB = b;
			// d serves as both Id arrays, and the list SWB returns must have exactly 32 entries or
			// construction throws.
			players = CreatePlayers(JPB.VB.UB, JPB.VB.SB, d, d);
			if (players.Length != 32)
				throw new InvalidOperationException("Knockout tournaments require 32 players, not " + players.Length);
			XB = new LKB(a.get_GB(), a.get_JB());
			knockout = new EMC(a, (IList<OLC>)players, ID, ZC, OnChampion);
		}

		private static OLC[] CreatePlayers(string a, ushort b, int[] d, int[] e)
		{
			// The integer overload of UnityEngine.Random.Range excludes its upper bound, so the
			// last argument is 0 to 31.
			return new SWB(a, b, d, e, UnityEngine.Random.Range(0, 32)).FB();
		}

		/// <summary>
		/// Covers placings 2 to 6: Finalist, Semi-finalist, Quarter-finalist, then 2nd and 1st
		/// round exits; any other value gives an empty string.
		/// </summary>
		private static string GetRoundTitle(int a)
		{
			return a != 2 ? (a != 3 ? (a != 4 ? (a != 5 ? (a != 6 ? string.Empty : "1st round exit") : "2nd round exit") : "Quarter-finalist") : "Semi-finalist") : "Finalist";
		}

		private static BAD GetPlacingColour(int a)
		{
			return a != 2 ? (a != 3 ? BAD.AB : BAD.DB) : BAD.CB;
		}

		public override LPB NC(Action a)
		{
			return new OPB(FOC.NB(AB, knockout.get_KB().get_FB().get_IB(), knockout.get_KB().get_GB()), a, ZC);
		}

		public override CVD KC()
		{
			FUD fud = new IUD()
			{
				EB = ZB.JE(),
				IB = knockout.OB(),
				PB = players.Select(a => a.XB()).ToArray()
			};
			KC(fud);
			return new CVD() { Knockout = (IUD)fud };
		}

		protected override string XC(BAD a)
		{
			return CVB.JB(a);
		}

		protected override void YC()
		{
			Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
			HG.BB(afterResult);
		}

		protected override void RC()
		{
			base.RC();
			UJ.AB(knockout);
			UJ.AB(IB);
			UJ.AB(XB);
			UJ.AB(ZB);
		}

		protected override void ZC(SFD a, IZ b)
		{
			// Only when knockout.get_LB() is true are both labels replaced before the base call.
			if (knockout.get_LB())
			{
				string text = "tournament point";
				YB.set_ZB(text);
				YB.set_YB(text);
			}
			base.ZC(a, b);
		}

		protected override void AD(TJD a)
		{
			// AD runs PIB, GD, QC and FD at once and defers only the placing and prize step to
			// OnKnockedOut.
			PIB.GB.FB.DB();
			GD();
			QC();
			FD();
			if (knockout.get_LB())
				XB.LB();
			afterResult = OnKnockedOut;
		}

		protected override void BD(TJD a)
		{
			GD();
			HD(a, YB);
			if (knockout.get_LB())
				XB.MB();
			afterResult = AdvanceRound;
		}

		protected override void TC()
		{
			LC(SFD.AC(knockout.get_MB().get_PB()));
		}

		private float GetPrizeFraction()
		{
			// With EB at 1, the second argument to GK.IB is 5; with EB at 5, it is 1.
			return 1f / GK.IB(2f, (float)(6 - knockout.get_KB().get_EB()));
		}

		private void OnChampion()
		{
			LHB.IHB.YGB.BB(BAD.BB);
			LHB.IHB.YGB.AB(1);
			Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
			PIB.GB.FB.FB();
			MD(1);
			QC();
			SC();
			SLD.GB();
			int num = DD(1f);
			UJ.AB(knockout);
			LD("1st Place", BAD.BB, num);
		}

		private void OnKnockedOut()
		{
			// EB 1 gives placing 6, which yields 1st round exit with BAD.AB and a fraction of 1 /
			// GK.IB(2, 5). EB 5 gives placing 2, which yields Finalist with BAD.CB.
			int num = 7 - knockout.get_KB().get_EB();
			MD(num);
			BAD teamColour = GetPlacingColour(num);
			LHB.IHB.YGB.BB(teamColour);
			LHB.IHB.YGB.AB(num);
			int prize = DD(GetPrizeFraction());
			UJ.AB(knockout);
			LD(DMC.GetRoundTitle(num), teamColour, prize);
		}

		private void AdvanceRound()
		{
			// Deferred by BD and run by YC after the result has been handled.
			knockout.NB();
		}
	}
}
