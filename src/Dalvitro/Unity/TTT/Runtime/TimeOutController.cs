/*
 * Drives a time-out screen through RD. ShowTimeOut opens a TNE modal via Modals, the two buttons
 * run __hide before their callbacks, and a Stage field tracks which stage is currently shown.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Lanrimex.Unity.Core;

	public sealed class TimeOutController : VGC< KQF >
	{
		private readonly System.Action __onFirstButton;
		private readonly System.Action __onSecondButton;

		/// <summary>
		/// Starts at None, its default value, so ResetStage does nothing until a stage has been
		/// shown; each Show method calls RD only when the stage actually changes.
		/// </summary>
		private Stage __stage;

		public TimeOutController(XIB modals, System.Action onFirstButton, System.Action onSecondButton) : base(true)
		{
			this.Modals = modals;
			this.__onFirstButton = onFirstButton;
			this.__onSecondButton = onSecondButton;
		}

		public XIB Modals { get; private set; }

		public void ShowTimeOut()
		{
			GQB.EB("Time Out");

			this.Modals.VC<TNE>(new TNE(), 6f, this.RD.QU, default(System.Action), true);
		}

		public void OnFirstButton()
		{
			this.__hide(this.__onFirstButton);
		}

		public void OnSecondButton()
		{
			this.__hide(this.__onSecondButton);
		}

		public void OnBack()
		{
			this
				.RD
				.RU();
		}

		public void ShowFirstStage()
		{
			if (this.__stage == Stage.First)
				return;

			this.RD.TU();

			this.__stage = Stage.First;
		}

		public void ShowSecondStage()
		{
			if (this.__stage == Stage.Second)
				return;

			this.RD.VU();

			this.__stage = Stage.Second;
		}

		public void ResetStage()
		{
			if (this.__stage == Stage.None)
				return;

			this.RD.UU();

			this.__stage = Stage.None;
		}

		private void __hide(System.Action onHidden)
		{
			GQB.BB();

			((ZDB)this.RD).FQ();

			// AE and onHidden run together in the callback handed to the KC chain after CP.
			KC
				.EB(new System.Action<System.Action>(this.RD.CP))
				.GB(() =>
				{
					this.AE();

					onHidden();
				})
				.FB(default(System.Action));
		}

		private enum Stage
		{
			None = 0,
			First = 1,
			Second = 2,
		}
	}
}
