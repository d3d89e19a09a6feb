/*
 * Routes pause-screen input to the container it receives as RD. The three button handlers call FQ
 * on it before running the callback given at construction. The speed handlers store a speed of 0,
 * 1 or 2 in SXB.TB.KC and update the menu only when that value changes.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Lanrimex.Unity.Core;

	public sealed class PauseController : VGC< NQF >
	{
		private readonly System.Action __onFirstButton;
		private readonly System.Action __onSecondButton;
		private readonly System.Action __onCloseButton;

		public PauseController(System.Action onFirstButton, System.Action onSecondButton, System.Action onCloseButton) : base(false)
		{
			this.__onFirstButton = onFirstButton;
			this.__onSecondButton = onSecondButton;
			this.__onCloseButton = onCloseButton;
		}

		/// <summary>
		/// Has a side effect: on a mismatch it writes speed to KC before returning false. With KC
		/// at 1, SpeedUpUp stores 0 and calls WU; a second SpeedUpUp finds 0 already stored and
		/// does nothing.
		/// </summary>
		private static bool __isSpeedAlreadySet(int speed)
		{
			if (SXB.TB.KC == speed)
				return true;

			SXB.TB.KC = speed;

			return false;
		}

		public void OnBack()
		{
			this.OnCloseButton();
		}

		public void Hide(System.Action onHidden)
		{
			this
				.RD
				.CP(onHidden);
		}

		public void OnFirstButton()
		{
			((ZDB)this.RD).FQ();

			this.__onFirstButton();
		}

		public void OnSecondButton()
		{
			((ZDB)this.RD).FQ();

			this.__onSecondButton();
		}

		public void Reopen(System.Action onComplete)
		{
			this.__applySpeed();

			((QCB)this.RD).RO(onComplete);
		}

		public void OnCloseButton()
		{
			((ZDB)this.RD).FQ();

			this.__onCloseButton();
		}

		public void SpeedUpUp()
		{
			if (__isSpeedAlreadySet(0))
				return;

			this
				.RD
				.WU();
		}

		public void SpeedDefault()
		{
			if (__isSpeedAlreadySet(1))
				return;

			this
				.RD
				.XU();
		}

		public void SpeedUpDown()
		{
			if (__isSpeedAlreadySet(2))
				return;

			this
				.RD
				.YU();
		}

		public void UpdateState()
		{
			this.__applySpeed();
		}

		/// <summary>
		/// Reapplies the stored speed without changing it; any value other than 0 or 1, including
		/// 2, maps to YU.
		/// </summary>
		private void __applySpeed()
		{
			switch (SXB.TB.KC)
			{
				case 0:
					this
						.RD
						.WU();

					break;

				case 1:
					this
						.RD
						.XU();

					break;

				default:
					this
						.RD
						.YU();

					break;
			}
		}
	}
}
