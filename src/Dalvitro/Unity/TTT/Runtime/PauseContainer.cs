/*
 * Builds and runs a pause overlay for a game view: NS loads two assets and creates the "Pause"
 * object, the JQF menu with its speed and skin spins, and the button panels, and FR tears these
 * down. MS animates the overlay in and CP animates it out. The constructor hands the container to
 * PauseController through RD, so the controller's button and speed handlers call back into WU, XU,
 * YU and CP here. The three speed properties are read while NS builds the spins, so they must be
 * set before NS runs.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using DTO;
	using Multiplayer;
	using UnityEngine;
	using Lanrimex.Core;
	using Lanrimex.Unity.Core;

	public sealed class PauseContainer : KVE< PauseController >, VGB, BDB, NQF, ZDB, QCB, IDisposable
	{
		private readonly JNB __gameView;
		private readonly SDF __ingameModalContainer;

		private HM __primaryAsset;
		private HM __secondaryAsset;

		private JQF __pauseMenu;
		private OD __pauseGameObject;

		private TOD __boardBlockPanel;
		private TOD __spectatorModeNotificationBlockPanel;

		private XJF __speedUpButton;
		private CEF __defaultSpeedButton;
		private DEF __speedSelector;

		public PauseContainer(PauseController controller, JNB gameView, SDF ingameModalContainer) : base(controller)
		{
			this.__gameView = gameView;
			this.__ingameModalContainer = ingameModalContainer;

			// Must happen before any controller handler runs, since each of them dereferences RD.
			controller.RD = this;

			this.NDB(controller.OnBack);
		}

		/// <summary>
		/// Settable only from outside; the value is read by __createSpins, so assigning it after NS
		/// has run does not reach the menu.
		/// </summary>
		public XJF SpeedUpButton
		{
			private get => this.__speedUpButton;
			set => this.__speedUpButton = value;
		}

		public CEF DefaultSpeedButton
		{
			private get => this.__defaultSpeedButton;
			set => this.__defaultSpeedButton = value;
		}

		public DEF SpeedSelector
		{
			private get => this.__speedSelector;
			set => this.__speedSelector = value;
		}

		public void CP(Action onHidden)
		{
			this.LDB();

			// onHidden runs only from this completion callback, after DB on the menu; the OOD and
			// TR calls below run immediately, without waiting for the animation.
			NJ.JB(
				this.__pauseGameObject,
				default(float?),
				global::iTween.EaseType.easeInQuad,
				default(bool?),
				default(Vector3[]),
				default(Vector3?),
				0.4f,
				default(float?),
				VHG.PB + (float)OG.BB(OG.BB(100f)),
				default(float?),
				default(string),
				global::iTween.LoopType.none,
				() =>
				{
					this.__pauseMenu.DB();

					onHidden();
				},
				default(Action));

			OOD.GB();

			TR.MB.FD().WB(0f);
		}

		/// <summary>
		/// WU, XU and YU each switch the menu with a different call and then call IB on it;
		/// PauseController picks one of them from the stored speed value: 0, 1 or any other value.
		/// </summary>
		public void WU()
		{
			this.__pauseMenu.FB();

			this.__pauseMenu.IB();
		}

		public void XU()
		{
			this.__pauseMenu.GB();

			this.__pauseMenu.IB();
		}

		public void YU()
		{
			this.__pauseMenu.HB();

			this.__pauseMenu.IB();
		}

		/// <summary>
		/// Dereferences both panels, so NS must have created them first. Each panel gets RM(0f)
		/// before the animation starts and gets VQ(0f, 0.4f, …) only when the 0.3 animation
		/// completes; onShowed fires a further 0.3 later through BJ. The TR call at the end runs
		/// without waiting.
		/// </summary>
		protected override void MS(Action onShowed)
		{
			((QD)this.__boardBlockPanel).RM(0f);
			((QD)this.__spectatorModeNotificationBlockPanel).RM(0f);

			NJ.JB(
				this.__pauseGameObject,
				default(float?),
				global::iTween.EaseType.easeOutQuad,
				default(bool?),
				default(Vector3[]),
				default(Vector3?),
				0.3f,
				default(float?),
				OG.BB(OG.BB((float)UM.KB<int>(0, 80))),
				default(float?),
				default(string),
				global::iTween.LoopType.none,
				() =>
				{
					this.__boardBlockPanel.VQ(0f, 0.4f, true, default(Action));
					this.__spectatorModeNotificationBlockPanel.VQ(0f, 0.4f, true, default(Action));

					BJ.AB(0.3f).BB(onShowed);
				},
				default(Action));

			TR.MB.GD().WB(0f);
		}

		protected override void FR()
		{
			this.__gameView.Dispose();

			EM.AB<HM>((DM<HM>)this.__primaryAsset);
			EM.AB<HM>((DM<HM>)this.__secondaryAsset);

			IJ.AB((IDisposable)this.__pauseGameObject);
			IJ.AB((IDisposable)this.__pauseMenu);
		}

		protected override void NS()
		{
			this.__primaryAsset = new IM(LQ.LO.LB, LQ.KQ.OO.VD, default(string)).LB();
			this.__secondaryAsset = new IM(LQ.LO.AB, LQ.KQ.OO.XD, default(string)).LB();

			this.__pauseGameObject =
				new AI(
					"Pause",
					default(MK?),
					EG.CB(new EG(28f, 0f)),
					default(OD),
					default(KJ),
					5f);

			this.__pauseMenu = new JQF(this.__pauseGameObject, this.__primaryAsset, this.__secondaryAsset, this.__createSpins());

			if (this.__gameView.NB)
				this.__createTwoButtonPanel();

			else
			{
				this.__createOneButtonPanel();
			}

			// Must follow the board panel, because __createCloseButtonPanel reads
			// __boardBlockPanel.TT.
			this.__createCloseButtonPanel();

			// MM starts at VHG.PB, the same base to which CP adds its offset when animating out.
			this
				.__pauseGameObject
				.MM = (float)VHG.PB;

			// Runs last, once __pauseMenu and both panels are assigned.
			YE.UpdateState();
		}

		/// <summary>
		/// Returns three spins in either branch, with the LOF skin spin last. The game view's PB
		/// flag picks the speed controls: either the speed-up and default-speed buttons, or the
		/// speed selector plus the speed-up button.
		/// </summary>
		private HOF[] __createSpins()
		{
			HOF[] spins;

			var player = this.__gameView.QB;
			var speedDownSpin = new NFF(player, MD.DB<ACB>(), YE.SpeedUpDown);

			var socialUser = this.__gameView.LB;
			ushort socialId = this.__gameView.RB.AB;
			string innerName = player.OB;

			MOF skinSelector;

			QUF equippedSkin = LWF.FB.GB.BatSkinSelector;

			skinSelector = new MOF(socialUser, socialId, innerName, player.LB, equippedSkin);
			if (this.__gameView.PB)
			{
				spins = new HOF[]
				{
					new HQF(this.SpeedUpButton, this.__gameView.MB, YE.SpeedUpUp, true, 0f),
					new GQF(this.__gameView.KB, YE.SpeedDefault, this.DefaultSpeedButton, 0f),
					new LOF(skinSelector, speedDownSpin, skinSelector.get_QB())
				};
			}
			else
			{
				var otherSpins = new HOF[3];

				otherSpins[0] = new IQF(this.SpeedSelector, this.__gameView.OB, YE.Hide, YE.Reopen, YE.SpeedUpUp);
				otherSpins[1] = new HQF(this.SpeedUpButton, this.__gameView.MB, YE.SpeedDefault, true, 0f);
				otherSpins[2] = new LOF(skinSelector, speedDownSpin, skinSelector.get_QB());

				spins = otherSpins;
			}

			return spins;
		}

		private void __createOneButtonPanel()
		{
			this.__boardBlockPanel =
				TOD
					.UX(
						YE.OnFirstButton,
						OG.BB(OG.BB((float)UM.KB<int>(54, 86))),
						180f,
						this.__pauseGameObject,
						2f);
		}

		private void __createTwoButtonPanel()
		{
			this.__boardBlockPanel =
				TOD
					.QX(
						YE.OnFirstButton,
						YE.OnSecondButton,
						this.__ingameModalContainer.RB.IB,
						this.__ingameModalContainer.TB.IB,
						FG.BB(FG.BB(650f)),
						default(float?),
						default(float?),
						OG.BB(OG.BB((float)UM.KB<int>(54, 86))),
						this.__pauseGameObject,
						3f);
		}

		private void __createCloseButtonPanel()
		{
			this.__spectatorModeNotificationBlockPanel =
				TOD.ZX(
					YE.OnCloseButton,
					this.__ingameModalContainer.UB.IB,
					this.__boardBlockPanel.TT,
					default(float?),
					default(float?),
					OG.BB(OG.BB((float)UM.KB<int>(54, 86))),
					this.__pauseGameObject,
					2.1f);
		}
	}
}
