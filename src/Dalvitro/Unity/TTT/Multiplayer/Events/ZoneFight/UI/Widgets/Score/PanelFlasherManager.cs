/*
 * Drives one shared panel flasher from three warnings (player 1's value, player 2's value and the
 * time remaining) and lets only one of them flash at a time. A value at or below 0.2, or a time at
 * or below 5000, that is still above zero starts a flash. Recovering above the threshold unlits
 * the panel unless another warning holds it. Reaching zero lights the panel and latches gameOver,
 * so every later check returns at once.
 */
namespace Dalvitro.Unity.TTT.Multiplayer.Events.ZoneFight.UI.Widgets.Score
{
	public class PanelFlasherManager
	{
		private readonly PanelFlasher panelFlasher;
		private bool p1Flashing, p2Flashing, timeFlashing, gameOver;

		public PanelFlasherManager(PanelFlasher panelFlasher)
		{
			this.panelFlasher = panelFlasher;
		}

		public void CheckP1(float value)
		{
			if (gameOver) return;

			if (value <= 0.2f && value > 0)
			{
				// A warning that arrives while any flash is running returns without setting its
				// own flag, so it is picked up only on a later call.
				if (p1Flashing || p2Flashing || timeFlashing) return;
				panelFlasher.Flash();
				p1Flashing = true;
			}
			else
			{
				if (!p2Flashing && !timeFlashing && value > 0.2f) panelFlasher.UnLit();
				if (value <= 0)
				{
					panelFlasher.Lit();
					gameOver = true;
				}
				p1Flashing = false;
			}
		}

		public void CheckP2(float value)
		{
			if (gameOver) return;

			if (value <= 0.2f && value > 0)
			{
				if (p2Flashing || p1Flashing || timeFlashing) return;
				panelFlasher.Flash();
				p2Flashing = true;
			}
			else
			{
				if (!p1Flashing && !timeFlashing && value > 0.2f) panelFlasher.UnLit();
				if (value <= 0)
				{
					panelFlasher.Lit();
					gameOver = true;
				}
				p2Flashing = false;
			}
		}

		public void CheckTime(int timeRemaining)
		{
			if (gameOver) return;

			if (timeRemaining <= 5000 && timeRemaining > 0)
			{
				if (p1Flashing || p2Flashing || timeFlashing) return;
				panelFlasher.Flash();
				timeFlashing = true;
			}
			else
			{
				if (!p1Flashing && !p2Flashing && timeRemaining > 5000) panelFlasher.UnLit();
				if (timeRemaining <= 0)
				{
					panelFlasher.Lit();
					gameOver = true;
				}
				timeFlashing = false;
			}
		}
	}
}
