/*
 * Builds a sliding panel under a parent object named "SlowDown", with title and content text, a
 * close button and an icon, then shows it over the board and hides it again. MS moves the board
 * view under the panel, starts the fade and slides the panel in. CP reverses the fade, slides the
 * panel out and, once the tween ends, puts the board back under the parent captured in the
 * constructor. NS must build the panel before MS runs, and MS must create the fade before CP or FR
 * use it.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using DTO;
	using Lanrimex.Core;
	using Lanrimex.Unity.Core;

	public sealed class SpectatorModeContainer : KVE< SpectatorModeController >, CEB, ARF, ZDB, QCB, IDisposable
	{
		private readonly WGB __boardView;
		private readonly OD __boardParent;
		private readonly JRF __titleData;
		private readonly IPF __contentData;

		private BPD.APD __fade;

		private OD __pauseObject;

		private CHC __blackPanel;

		public SpectatorModeContainer(IPF contentData, WGB boardView, SpectatorModeController controller, JRF titleData) : base(controller)
		{
			this.__contentData = contentData;
			this.__boardView = boardView;
			this.__titleData = titleData;
			// The board's current parent is captured here, before MS reparents it, so that CP can
			// put the board back where it was.
			this.__boardParent = ((OD)boardView).BM;

			// RD is pointed at this container before the back handler is registered, so any
			// controller call already reaches this instance.
			controller.RD = this;

			this.NDB(controller.Close);
		}

		/// <summary>
		/// Fades out, slides the panel away, and restores the board's original parent only after
		/// the tween ends.
		/// </summary>
		public void CP(Action onHidden)
		{
			this.LDB();

			// __fade is assigned only in MS, so this call relies on MS having run first. The fade
			// takes 0.4s, the same as the slide below.
			this.__fade.CB(0f, 0.4f);

			TR.MB.FD().WB(0f);

			ZH.QB(
				(RD)this.__blackPanel,
				default(float?),
				global::iTween.EaseType.easeInQuad,
				default(bool?),
				default(global::UnityEngine.Vector2?),
				0.4f,
				default(float?),
				VHG.PB + (float)OG.BB(OG.BB(50f)),
				default(string),
				global::iTween.LoopType.none,
				() =>
				{
					// Restoring BM inside the completion callback keeps the board parented to the
					// panel for the whole slide-out. onHidden runs last, after the board is back
					// in place.
					this.__boardView.AO.NB();
					((OD)this.__boardView).BM = this.__boardParent;
					onHidden();
				},
				default(Action));
		}

		/// <summary>
		/// Reparents the board under the black panel and scales it to 0.6, so it moves with the
		/// sliding panel.
		/// </summary>
		protected override void MS(Action onShowed)
		{
			((OD)this.__boardView).BM = (OD)this.__blackPanel;
			((OD)this.__boardView).YL = MG.CB(new MG(97f, 150f));

			// Only x and y shrink to 0.6; z stays at 1.
			YJ.LB((OD)this.__boardView, 0.6f, 0.6f, 1f);

			YJ.KB((OD)this.__boardView, -5f);
			YJ.CB((OD)this.__boardView, 2f);

			// AO.JB here pairs with AO.NB in CP's tween callback.
			this.__boardView.AO.JB();

			// The fade is stored so CP can reverse it and FR can dispose it.
			this.__fade =
				BPD
					.BB(
						0f,
						0.4f,
						0.8f,
						this.QO,
						default(Action),
						default(Action));

			// onShowed is the tween's own completion callback, so it fires exactly when the 0.4s
			// slide-in ends.
			ZH.QB(
				(RD)this.__blackPanel,
				default(float?),
				global::iTween.EaseType.easeOutQuad,
				default(bool?),
				default(global::UnityEngine.Vector2?),
				0.4f,
				default(float?),
				GG.BB(GG.BB(150f)),
				default(string),
				global::iTween.LoopType.none,
				onShowed,
				default(Action));

			TR.MB.GD().WB(0f);
		}

		protected override void FR()
		{
			IJ.AB((IDisposable)this.__pauseObject);
			IJ.AB((IDisposable)this.__fade);
		}

		protected override void NS()
		{
			// Layer is QO + 1, keeping the panel above the fade created with QO.
			this.__pauseObject =
				new AI(
					"SlowDown",
					default(MK?),
					default(IG?),
					default(OD),
					default(KJ),
					this.QO + 1f);

			// The panel is parented to __pauseObject and starts at a y of -VHG.PB, so it inherits
			// the QO + 1 layer.
			this.__blackPanel =
				JVF.AB(
					this.__pauseObject,
					18,
					9,
					new IG((float)FG.BB(FG.BB(159f)), (float)(-VHG.PB)),
					0f,
					"Black Panel");

			// The title and content blocks are both parented to the panel and use a depth of 2
			// plus YHC.JU(0.1f), so they slide with it.
			YHC
				.XR(
					this.__titleData.CB.IB,
					this.__titleData.CB.IB,
					default(WGC),
					LQ.JN.DB,
					NG.BB(NG.BB(32f)),
					(OD)this.__blackPanel,
					MG.CB(new MG(415f, 50f)),
					default(float?),
					2f + YHC.JU(0.1f),
					default(float?),
					default(global::UnityEngine.Color?),
					default(global::UnityEngine.Color?),
					NG.BB(NG.BB(370f)),
					default(global::UnityEngine.Texture2D),
					GHC.HB,
					XHC.BB,
					ZHC.FB,
					default(float?),
					default(float?),
					default(float?),
					NG.BB(NG.BB(3.2f)),
					default(global::UnityEngine.Color?),
					default(float?),
					default(float?),
					default(float?),
					default(global::UnityEngine.Shader),
					default(KJ),
					false);

			YHC.XR(
				this.__contentData.EB.IB,
				this.__contentData.EB.IB,
				default(WGC),
				LQ.JN.BB,
				NG.BB(NG.BB(24f)),
				(OD)this.__blackPanel,
				this.__contentData.EB.NB(423, 112),
				default(float?),
				2f + YHC.JU(0.1f),
				default(float?),
				default(global::UnityEngine.Color?),
				default(global::UnityEngine.Color?),
				NG.BB(NG.BB(394f)),
				default(global::UnityEngine.Texture2D),
				GHC.HB,
				XHC.BB,
				ZHC.AB,
				default(float?),
				default(float?),
				default(float?),
				default(float?),
				default(global::UnityEngine.Color?),
				default(float?),
				0.84f,
				default(float?),
				default(global::UnityEngine.Shader),
				default(KJ),
				false);

			// The close button sits on the panel and calls YE.Close when pressed.
			JVF.CB(
				this.__blackPanel,
				this.__blackPanel.YR,
				YE.Close,
				default(MM),
				default(IG?),
				default(UH?),
				2f,
				MG.CB(new MG(593f, -23f)),
				"CloseButton");

			// The icon is parented to the panel, placed at z 2 and scaled to 0.8 on x and y. It
			// then shows contentData.FB.
			CVC icon = CVC.OU((OD)this.__blackPanel);

			((QD)icon).YL = new global::UnityEngine.Vector3(
				(float)NG.BB(NG.BB(493f)),
				(float)OG.BB(OG.BB(260f)),
				2f);

			YJ.LB((OD)icon, 0.8f, 0.8f, 1f);

			icon.PU = this.__contentData.FB;
		}
	}
}
