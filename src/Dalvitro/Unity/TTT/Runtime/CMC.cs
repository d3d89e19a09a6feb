/*
 * Runs a tournament with a group stage and a knockout stage. It is either rebuilt from a saved GUD
 * or started fresh from six opponent Ids. Match outcomes arrive through AD and BD, which store a
 * deferred step in afterResult. YC later hands that step to HG.BB, and the step forwards the
 * result to whichever stage is current. The knockout stage reports its end through OnKnockedOut or
 * OnChampion. KC writes the same fields the loading constructor reads, including which stage was
 * current, so a save reopens at the same stage.
 */
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Runtime.BD;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed partial class CMC : YLC<NKB>
	{
		private readonly SLC groupStage;
		private readonly HMC knockoutStage;
		private readonly OLC[] players;
		/// <summary>
		/// Holds either groupStage or knockoutStage; the loading constructor picks it from the
		/// saved HB flag, and KC writes HB back as whether this still refers to groupStage.
		/// </summary>
		private PLC currentStage;
		/// <summary>
		/// Set by AD and BD and run later by YC; it holds the step that passes the last match
		/// result on to the current stage.
		/// </summary>
		private Action afterResult;

		public CMC(GUD a) : base((FUD)a)
		{
			YB = new AAC((NHB)JPB.QB, UMB.BB(), a.EB.AB, false);
			XB = new NKB(AB.get_GB(), AB.get_JB());
			ZB = new MLB(YB, XB, ID, ZD, YD, BD, AD, YC);
			// With OB set, only ZB.UG and KD run; this branch assigns no players and no stages.
			if (((FUD)a).OB) {
				ZB.UG(a.EB);
				this.KD(((FUD)a).BB);
			}
			else {
				WB = new KDB(YB.get_UB());
				DDB b = new DDB(a.PB);
				players = b.CB.ToArray();
				groupStage = new SLC(b, a.FB, AB.get_IB(), YB.get_AC(), YB.get_WB(), ID, ZC, LE, JE);
				// The knockout stage takes its group list from groupStage, so the group stage has
				// to be built first.
				knockoutStage = new HMC(b, a.GB, groupStage.get_HC(), AB, ID, ZC, OnKnockedOut, OnChampion);
				currentStage = !a.HB ? (PLC)knockoutStage : groupStage;
				// With neither a saved group screen value (FB.CB) nor a saved knockout value
				// (GB.BB), the ZB.LG path is taken; any saved value takes ZB.UG plus a call
				// scheduled through NJ.AB(0.2f).
				if (!a.FB.CB.HasValue && !a.GB.BB.HasValue) {
					ZB.LG(a.EB);
				} else {
					ZB.UG(a.EB);
					NJ.AB(0.2f).BB(GMD.JB);
				}
			}
		}

		public CMC(SVB a, AAC b, int[] d) : base(a)
		{
			YB = b;
			// The same Id array is passed as both opponents and padding, so d must hold exactly
			// six Ids or CreatePlayers throws.
			players = CreatePlayers(JPB.VB.UB, JPB.VB.SB, d, d);
			XB = new NKB(a.get_GB(), a.get_JB());
			// SLC splits this list into eight groups of four by position, reading indexes 0 to 31.
			groupStage = new SLC(a.get_IB(), b.get_AC(), b.get_WB(), (IList<OLC>)players, ID, ZC, LE, JE);
			knockoutStage = new HMC(a, ID, ZC, OnKnockedOut, OnChampion);
			currentStage = groupStage;
		}

		/// <summary>
		/// Both arrays are checked before QWB builds the list; for example, five opponent Ids throw
		/// with a message ending in 5.
		/// </summary>
		private static OLC[] CreatePlayers(string a, ushort b, int[] d, int[] e)
		{
			if (d.Length != 6)
				throw new InvalidOperationException("GroupBasedKnockout tournaments require 6 opponent Ids, not " + d.Length);
			if (e.Length != 6)
				throw new InvalidOperationException("GroupBasedKnockout tournaments require 6 padding Ids, not " + e.Length);
			return new QWB(a, b, d, e).FB();
		}

		/// <summary>
		/// Maps 2, 3 and 4 to the matching group-exit text; any other value gives an empty string.
		/// </summary>
		private static string GetGroupExitTitle(int a)
		{
			return a != 2 ?
				(a != 3 ?
					(a != 4 ?
						string.Empty :
						"Group-stage exit (4th of 4)"
					) :
					"Group-stage exit (3rd of 4)"
				) : "Group-stage exit (2nd of 4)";
		}

		private static string GetKnockoutTitle(int a)
		{
			return a != 2 ? 
				(a != 3 ? 
					(a != 4 ? 
						string.Empty :
						"Quarter-finalist"
					) :
				    "Semi-finalist"
				) : "Finalist";
		}

		/// <summary>
		/// Placing 2 gives BAD.CB and 3 gives BAD.DB; every other placing falls back to BAD.AB.
		/// </summary>
		private static BAD GetPlacingColour(int a)
		{
			return a != 2 ? 
				(a != 3 ? 
					BAD.AB : 
					BAD.DB
				) : BAD.CB;
		}
		
		public override LPB NC(Action a)
		{
			return new MPB(new NPB(HOC.FC(AB, groupStage.get_GC().XB, groupStage.get_HC()), groupStage.get_FC(), groupStage.get_GC(), AB.get_JB()), a, ZC);
		}

		public override CVD KC()
		{
			FUD fud = new GUD()
			{
				EB = ZB.JE(),
				PB = players.Select(a => a.XB()).ToArray(),
				FB = groupStage.KC(),
				GB = knockoutStage.KC(),
				HB = currentStage == groupStage
			};
			KC(fud);
			return new CVD() { GroupBasedKnockout = (GUD)fud };
		}
	
		protected override string XC(BAD a)
		{
			return CVB.GB(a);
		}
	
		protected override void YC()
		{
			Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
			HG.BB(afterResult);
		}
	
		protected override void RC()
		{
			base.RC();
			UJ.AB(groupStage);
			UJ.AB(knockoutStage);
			UJ.AB(IB);
			UJ.AB(XB);
			UJ.AB(ZB);
		}

		protected override void ZC(SFD a, IZ b)
		{
			// SLC.AC always returns false, so both labels change only while another stage is
			// current and reports AC as true.
			if (currentStage.AC)
			{
				string text = "championship point";
				YB.set_ZB(text);
				YB.set_YB(text);
			}
			base.ZC(a, b);
		}

		protected override void AD(TJD a)
		{
			GD();
			if (currentStage.AC)
				XB.LB();
			// The lambda reads currentStage when YC runs it, not when it is stored, so the result
			// reaches whichever stage is current at that moment.
			afterResult = () => currentStage.CC(a);
		}

		protected override void BD(TJD a)
		{
			GD();
			// Unlike AD, BD passes the result to HD first, and its deferred step calls the stage's
			// DC instead of CC.
			HD(a, YB);
			if (currentStage.AC)
				XB.MB();
			afterResult = () => currentStage.DC(a);
		}

		protected override void TC()
		{
			// For the group stage, BC is the DB side of the current fixture, so the rebuilt match
			// uses that player's PB value.
			LC(SFD.AC(currentStage.BC.get_PB()));
		}

		private float GetPrizeFraction()
		{
			// Divides 1 by GK.IB(2, 4 minus the knockout's EB); with EB at 1 the second argument
			// is 3, and with EB at 3 it is 1.
			return 1f / GK.IB(2f, (float)(4 - knockoutStage.get_AD().get_EB()));
		}

		private void OnKnockedOut()
		{
			Dalvitro.Unity.TTT.Runtime.BD.YC.HB();
			PIB.GB.FB.DB();
			UJ.AB(knockoutStage);
		
			// The placing counts down from EB. EB 3 gives 5 − 3 = 2, which yields Finalist with
			// BAD.CB. EB 1 gives 4, which yields Quarter-finalist with BAD.AB.
			int num = 5 - knockoutStage.get_AD().get_EB();
			MD(num);
			QC();
			FD();
			float a = GetPrizeFraction();
			BAD teamColour = GetPlacingColour(num);
			LHB.IHB.YGB.BB(teamColour);
			LHB.IHB.YGB.AB(num);
			// The prize is DD applied to the fraction from GetPrizeFraction; OnChampion uses a
			// fraction of 1f instead.
			this.LD(CMC.GetKnockoutTitle(num), teamColour, this.DD(a));
		}

		/// <summary>
		/// Records placing 1 with BAD.BB before the end-of-tournament calls, then shows 1st Place
		/// with a prize from DD(1f).
		/// </summary>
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
			UJ.AB(knockoutStage);
			this.LD("1st Place", BAD.BB, this.DD(1f));
		}
	}
}
