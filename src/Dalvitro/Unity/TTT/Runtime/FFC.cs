/*
 * Runs one game session: the constructor builds the display object LB and the input object, routes
 * input callbacks to game actions and subscribes display handlers to game events. PC removes those
 * subscriptions and releases the timer. When NC runs, it compares the score with the stored best,
 * records it when the summary says so, and builds the results screen. QC and RC call ZKD and the
 * timer after their base versions.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class FFC : DBC
	{
		private readonly HFC config;
		private readonly PNB records;
		private readonly bool forAutomatedTest;
		private readonly NFC game;
		private readonly TG timer;
		private readonly SFC input;

		public FFC(
			HFC config,
			NFC game,
			PNB records,
			Action first,
			Action second,
			Action third,
			bool forAutomatedTest)
			: base(config, first, second, third)
		{
			this.config = config;
			this.game = game;
			this.records = records;
			this.forAutomatedTest = forAutomatedTest;
			LB = new PFC(PKC.LB(config), new Action(BD), new Action(SC));
			// The three end callbacks are passed to SFC in third, second, first order.
			HB = input = new SFC(config, new Action(handleFault), new Action(game.RC), new Action(handleThirdEnd), new Action(handleSecondEnd), new Action(handleFirstEnd));
			timer = new TG();
			game.ZB += input.HF;
			game.AC += LB.RC;
			game.BC += LB.OC;
			game.DC += LB.TC;
			game.CC += LB.QC;
			ZKD.DB();
		}

		protected override void NC()
		{
			int? best = records.HE();
			OFC summary = new OFC(game.NC, best, game.EC, game.FC,
				new int[]
				{
					config.FC,
					config.JC,
					config.HC
				},
				game.KC, forAutomatedTest
			);

			// The score is written only when the summary's PB flag is set.
			if (summary.PB)
			{
				records.JE(game.NC);
			}

			JB = new KLC(summary, CB, new Action(DD), new Action(CD));
		}

		protected override void PC()
		{
			// Must mirror the constructor's subscriptions one for one, or game keeps calling into
			// this object after teardown.
			game.ZB -= input.HF;
			game.AC -= LB.RC;
			game.BC -= LB.OC;
			game.DC -= LB.TC;
			game.CC -= LB.QC;
			UJ.AB(timer);
		}

		protected override void TC()
		{
			base.TC();
			input.GF();
		}

		protected override void UC()
		{
			LHB.IHB.YGB.AB(game.HC);
			LHB.IHB.YGB.BB(game.KC);
		}

		protected override void QC()
		{
			base.QC();
			ZKD.CB();
			timer.BB();
		}

		protected override void RC()
		{
			base.RC();
			ZKD.EB();
			timer.CB();
		}

		protected override void SC()
		{
			timer.EB();
			input.TD(null);
			base.SC();
		}

		private void handleFault()
		{
			game.OC();
			LB.ID("fault!");
		}

		private void showScore()
		{
			LB.FD(game.NC);
		}

		private void handleFirstEnd()
		{
			game.PC();
			showScore();
		}

		private void handleSecondEnd()
		{
			game.QC();
			showScore();
		}

		private void handleThirdEnd()
		{
			game.SC();
			showScore();
		}
	}
}
