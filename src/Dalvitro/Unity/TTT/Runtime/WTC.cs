/*
 * Runs a timed game mode. Each start or restart builds a fresh match state from the config and a
 * new VTC around it. KC saves the state's data into a WUD, and VC loads saved data back into the
 * state. QC ends a round, picks one of two paths by round number, and then shows a summary. The
 * summary takes its score, title, kind and label from the match state.
 */
using Dalvitro.Runtime;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class WTC : IBC
	{
		ELC matchState;
		readonly DLC matchConfig;
		public WTC(SVB a_service, DLC a_config, bool a_flag) : base(a_service, a_flag)
		{
			matchConfig = a_config;
		}

		public override void UC(SUD a_data)
		{
			matchState = new ELC(PB.HE(), matchConfig.FD, matchConfig.FC, matchConfig.JC, matchConfig.HC);
			this.QB = new VTC(matchConfig, matchState, PB, new Action(this.JD), new Action(this.ID), new Action(WC), CB);
			base.UC(a_data);
		}

		public override CVD KC()
		{
			WUD data = new WUD
			{
				MB = matchState.IC()
			};
			KC(data);
			this.QB.AD(data);
			return new CVD
			{
				Timed = data
			};
		}

		protected override void TC()
		{
			matchState = new ELC(this.PB.HE(), matchConfig.FD, matchConfig.FC, matchConfig.JC, matchConfig.HC);
			this.QB = new VTC(matchConfig, matchState, this.PB, new Action(this.JD), new Action(this.ID), new Action(WC), CB);
			Dalvitro.Unity.TTT.Runtime.MC.EB(new Action<Action>(this.QB.XC)).GB(new Action<Action>(this.QB.WC)).FB(null);
		}
		protected override void QC()
		{
			base.QC();
			this.MD(matchState.YB);
			int round = matchState.YB;

			// Round 1 takes the base SC path and KAC.IAC.GD. Every other round goes through FD.
			if (round == 1)
			{
				base.SC();
				KAC.IAC.GD();
			}
			else
			{
				FD();
			}
			this.ShowRoundSummary();
		}

		protected override void WC()
		{
			matchConfig.VC(matchState);
			// The state goes to the config first. Rounds 1 and 2 then take PIB.GB.FB.FB, and later
			// rounds take DB.
			if (matchState.YB <= 2)
			{
				PIB.GB.FB.FB();
			}
			else
			{
				PIB.GB.FB.DB();
			}
			base.WC();
		}

		protected override void VC(SUD a_data)
		{
			// The cast expects the WUD that KC stores. Any other SUD type throws
			// InvalidCastException.
			var data = (WUD)a_data;
			matchState.HC(data.MB);
		}

		void ShowRoundSummary()
		{
			int score = this.ED(matchState.CC, matchState.EC);
			SJB view = this.DB;
			string title = matchState.ZB;
			BAD kind = matchState.BC;
			bool highlighted = false;
			string label = CVB.EB(matchState.BC);
			AOC summary = AOC.VB(view, title, kind, highlighted, label);

			summary.VC(matchState.DC, matchConfig.FD);
			summary.UC(score);
			this.LD(summary);
		}
	}
}
