/*
 * Runs a timeout sequence in a multiplayer match: a splash is shown, then swapped for a timeout
 * screen built by the screen factory. Prepare must run first, because it creates the splash and
 * the screen that Display, Hide and Dispose use.
 */
namespace Dalvitro.Unity.TTT.UI.Multiplayer.TimeOut
{
	using System;
	using Interfaces.Ui;
	using Dalvitro.Unity.Chains;
	using Models.Multiplayer;
	using Dalvitro.Unity.TTT.Multiplayer.Interfaces;
	using Dalvitro.Unity.Extensions;

	public class TimeOutCombined: ITimeOutCombined
	{
		private readonly Action                  onResume;
		private readonly IMatchPlayer1           player1;
		private readonly IMatchPlayer2           player2;
		private readonly IMultiplayerScreenFactory screenFactory;
		private readonly INetwork                network;
		private ITimeOut                         screen;
		private TimeOutSplash                    splash;
		private PipelineToken                    token;
		private bool                             splashHidden;

		public TimeOutCombined(IMatchPlayer1 player1,
							IMatchPlayer2 player2,
							IMultiplayerScreenFactory screenFactory,
							INetwork network,
							Action onResume
		)
		{
			this.player1 = player1;
			this.player2 = player2;
			this.screenFactory = screenFactory;
			this.network = network;
			this.onResume = onResume;
        }

		public void Display(Action oc)
		{
			// Sequence: show the splash, prepare the screen, wait one second, hide the splash,
			// wait 0.2 seconds, show the screen, then call back. The token lets Hide cancel this
			// chain partway through.
			token = Start.With(splash.Display)
							.Then(screen.Prepare)
							.Wait(1)
							.Then(splash.Hide)
							.Then(() => splashHidden = true)
							.Wait(0.2F)
							.Then(screen.Display)
							.Then(oc)
							.Run();
		}

		public void Dispose()
		{
			token.DisposeIfNotNull();
			// Once the splash has been hidden, Dispose leaves it alone and disposes only the chain
			// token and the screen.
			if(!splashHidden)
			{
				splash.DisposeIfNotNull();
			}
			screen.DisposeIfNotNull();
		}

		public void Hide(Action oc)
		{
			// A null token means Display never ran, so there is nothing to hide and the callback
			// fires immediately.
			if(token == null)
			{
				oc();
				return;
			}

			token.Cancel();
			Start.With(splash.Hide)
				.Then(() => splashHidden = true)
				.Then(screen.AnimateOut)
				.Then(oc)
				.Run();
		}

		public void Prepare()
		{
			splash = new TimeOutSplash();
			splashHidden = false;
			screen = screenFactory.CreateTimeOut(network, player1, player2, onResume, onResume);
		}
	}
}
