/*
 * Assembles a timed match. It builds the HUD and the point controller from the config's layout,
 * and subscribes the HUD to four match state events. It routes the point controller's penalty,
 * finish, state and bonus callbacks back into this class. NC builds the end-of-match result and
 * stores the round as a record when the result says so. PC removes the four HUD subscriptions
 * added in the constructor.
 */
using Dalvitro.Runtime;
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class VTC : DBC
	{
		readonly KHC matchData;

		readonly DLC matchConfig;
		readonly PNB records;
		readonly bool flag;
		readonly ELC matchState;
		readonly XTC pointController;
		readonly ZTC hud;

		int bonusSeconds;

		public VTC(DLC a_config, ELC a_state, PNB a_records, Action a_callback1, Action a_callback2, Action a_callback3, bool a_flag) : base(a_config, a_callback1, a_callback2, a_callback3)
		{
			this.matchConfig = a_config;
			matchState = a_state;
			records = a_records;
			flag = a_flag;
			matchData = a_config.GD;
			var playerOne = VFD.CC();
			var playerTwo = matchData.LB();
			// The two players get distinct TCD values, 1 and 2, before the point controller
			// receives them.
			playerOne.TB = new TCD(UCD.AB, 1);
			playerTwo.TB = new TCD(UCD.BB, 2);

			var layout = PKC.NB(a_config);
			LB = hud = new ZTC(layout, new Action(BD), new Action(SC));
			HB = pointController = new XTC(playerOne, playerTwo, a_config.PC, a_config.TC, layout.QB.XC, OnPenalty, OnPointFinished, OnStateChanged, OnBonus);
			a_state.UB += hud.RC;
			a_state.VB += hud.OC;
			a_state.XB += hud.TC;
			a_state.WB += hud.QC;
			bonusSeconds = a_config.ID;
		}

		protected override void NC()
		{
			var best = records.HE();
			var round = matchState.DC;
			var previousBest = best;
			var rounds = matchState.AC;
			var setup = new MKC(round, previousBest, rounds, new int[]
			{
			this.matchConfig.FC,
			this.matchConfig.JC,
			this.matchConfig.HC
			}, matchState.BC, flag);
			
			// The round matchState.DC is written to records only when MKC reports PB.
			if (setup.PB)
			{
				records.JE(matchState.DC);
			}

			JB = new KLC(setup, CB, new Action(DD), new Action(CD));
		}

		protected override void PC()
		{
			matchState.UB -= hud.RC;
			matchState.VB -= hud.OC;
			matchState.XB -= hud.TC;
			matchState.WB -= hud.QC;
		}

		protected override void UC()
		{
			LHB.IHB.YGB.AB(matchState.YB);
			LHB.IHB.YGB.BB(matchState.BC);
		}

		void OnPenalty()
		{
			ES.MB.HD().WB(0f);
			// The penalty value goes to the point controller's RF. The HUD shows a label only when
			// that value is positive.
			pointController.RF = this.matchConfig.HD;
			
			if (this.matchConfig.HD > 0f)
			{
				hud.GE(this.matchConfig.HD);
			}
		}
		void OnPointFinished()
		{
			matchState.GC();
			matchData.MB();
			hud.FD(matchState.DC);
		}
		void OnStateChanged()
		{
			matchState.FC();
		}
		void OnBonus()
		{
			// A bonus always clears RF, but it is shown only while bonusSeconds is at least 1.
			// Each shown bonus is 2 less than the last, so a start of 5 gives 5, 3, 1 and then
			// nothing.
			pointController.RF = 0f;

			if (bonusSeconds < 1)
			{
				return;
			}

			var bonus = bonusSeconds;
			hud.HE(bonus);
			ES.MB.AE(true).WB(0f);
			hud.LC(bonus);
			bonusSeconds -= 2;
		}
	}
}
