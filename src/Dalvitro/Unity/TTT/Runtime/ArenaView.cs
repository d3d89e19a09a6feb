/*
 * Builds and drives a setup screen with an arena picker and a best-of round selector. KCF creates
 * the scene in NS: materials, the root AI BD, a DCF arena view, an RCF profile panel and the
 * buttons. ECF keeps the chosen arena and game round, writes them to SXB.YB, and calls back into
 * the KCF that assigned itself as ECF's RD. A slider change runs DCF.OnSliderValueChanged, then
 * controller.RC, then ECF.JG, then KCF.ZS, then controller.PC, and finally DCF.PB, which redraws
 * the title and background. DCF.OB must run before any other DCF member, because it creates the
 * fields they use.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using UnityEngine;

	public sealed class DCF : IDisposable
	{
		private readonly ECF view;
		private readonly KCF quickGameView;
		private readonly OCF controller;
		private HM arenaBackground;
		private RNB slider;
		private YHC valueLabel;
		private AI root;
		private OD left;
		private HM outline;
		private OD right;
		private HM sliderBackground;

		public DCF(KCF quickGameView, OCF controller, ECF view)
		{
			this.quickGameView = quickGameView;
			this.controller = controller;
			this.view = view;
		}

		/// <summary>
		/// Tweens left and right over 0.4 s with easeOutQuad toward the same GM values that NB
		/// assigns instantly.
		/// </summary>
		public void MB()
		{
			NJ.JB(left, null, iTween.EaseType.easeOutQuad, true, null, null, 0.4f, NG.BB(NG.BB(520f)), null, null, null, iTween.LoopType.none, null, null);
			NJ.JB(right, null, iTween.EaseType.easeOutQuad, true, null, null, 0.4f, NG.BB(NG.BB(528f)), null, null, null, iTween.LoopType.none, null, null);
		}

		public void NB()
		{
			// Sets the end positions at once with no tween; KCF.NP calls this each time the screen
			// is shown.
			left.GM = (float)NG.BB(NG.BB(520f));
			right.GM = (float)NG.BB(NG.BB(528f));
		}

		/// <summary>
		/// Called before OB, this throws, because root is still null. The three HM materials are
		/// created in this class by IM(...).LB() and are released here after root.
		/// </summary>
		public void Dispose()
		{
			root.Dispose();
			EM.AB<HM>(sliderBackground);
			EM.AB<HM>(arenaBackground);
			EM.AB<HM>(outline);
		}

		public void OB()
		{
			// Order matters. CreateBody parents Left and Right under root, CreateArena needs left,
			// and CreateSlider needs right and ends with PB, which reads arenaBackground and
			// valueLabel.
			root = new AI("ArenaView", null, null, quickGameView.BD, null, 0f) { HM = (float)OG.BB(OG.BB(379f)) };
			CreateBody(out left, out right);
			CreateArena();
			CreateSlider();
			left.LM = -(float)NG.BB(NG.BB(20f));
			right.LM = (float)VHG.SB;
		}

		public void PB()
		{
			// Looks up the entry for controller.RB in the KCF's MH and shows its IB as the label
			// text. The background follows the same RB.
			string title = quickGameView.MH.AB(controller.RB).IB;
			valueLabel.DU = title;
			arenaBackground.SB(CFF.DB.FB.NB(controller.RB));
		}

		private void CreateArena()
		{
			arenaBackground = new IM(LQ.LO.LB, CFF.DB.FB.NB(controller.RB), null).LB();
			outline = new IM(LQ.LO.AB, CFF.DB.FB.GB.RB, null).LB();
			LL arenaOutline = JVF.FB(left, outline.OB, LR.AB, MG.CB(new MG(-375f, -21f)), null, default(Vector3), 3f, 1f, "Arena Outline", default(MM));
			LL arenaContent = JVF.FB(left, arenaBackground.OB, null, MG.CB(new MG(-360f, -8f)), null, default(Vector3), 2f, 1f, "Arena Content", default(MM));
			// Outline and content share one GS value, 0.9, so they stay matched.
			arenaOutline.GS = arenaContent.GS = 0.9f;
		}

		private void CreateBody(out OD leftRoot, out OD rightRoot)
		{
			OD body = LQ.CO.VN.AB.BB(null, null, null, null, null, null, null, false);
			body.EM = ZJ.KB(new Vector3(270f, 180f, 0f));
			body.FM = new Vector3((float)NG.BB(NG.BB(0.5f)), (float)NG.BB(NG.BB(0.5f)), (float)NG.BB(NG.BB(0.5f)));
			OD leftPart = FK.HB(body, "LEFT");
			OD rightPart = FK.HB(body, "RIGHT");
			leftPart.RM(0f);
			// Only the RIGHT part's renderers get the DHC.FE material and the KJ.EB(OL.FB) layer.
			Renderer[] renderers = rightPart.TL.GetComponentsInChildren<Renderer>();
			PJ.AB<Renderer>(renderers, r =>
			{
				r.material = DHC.FE;
				r.gameObject.layer = KJ.EB(OL.FB);
			});
			leftRoot = new AI("Left", null, null, root, null, 0f);
			rightRoot = new AI("Right", null, null, root, null, 0f);
			// Both parts move under the new Left and Right roots and have YL zeroed. Only after
			// that is body passed to IJ.AB.
			leftPart.BM = leftRoot;
			rightPart.BM = rightRoot;
			rightPart.YL = Vector3.zero;
			leftPart.YL = Vector3.zero;
			IJ.AB(body);
		}

		private void CreateSlider()
		{
			sliderBackground = new IM(LQ.LO.AB, CFF.DB.FB.GB.RB, null).LB();
			slider = new RNB("Slider", right, MG.CB(new MG(10f, 81f)), sliderBackground, 3f, (float)NG.BB(NG.BB(250f)), -1f, controller.AC, LR.RB, LR.TB, LR.SB, LR.BB, true, true);
			valueLabel = YHC.XR("Value", string.Empty, null, LQ.JN.DB, NG.BB(NG.BB(26f)), right, MG.CB(new MG(135f, 60f)), null, 3f + YHC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(238f)), null, GHC.BB, XHC.BB, ZHC.FB, null, null, null, NG.BB(NG.BB(2.5f)), null, null, null, null, null, null, false);
			// The handler is attached before NB is set from controller.SB. PB then refreshes the
			// label explicitly, so the title is correct whether or not that assignment raised MB.
			slider.MB += OnSliderValueChanged;
			slider.NB = (float)controller.SB;
			PB();
		}

		private void OnSliderValueChanged(float value)
		{
			// The slider value is passed through UJ.PB(value, 0) and cast to an index. RC may
			// return null, and JG accepts null.
			int index = (int)UJ.PB(value, 0);
			int? arena = controller.RC(index);
			view.JG(arena);
		}
	}

	public sealed class ECF : VGC<FCF>
	{
		private readonly System.Action onStart;
		private readonly System.Action onBack;
		private int? selectedArena;
		private int selectedGameRound;

		public ECF(System.Action onBack, System.Action onStart)
			: base(false)
		{
			this.onBack = onBack;
			this.onStart = onStart;
			// Restores the last arena and round from SXB.YB. A null arena was stored as -1 by JG.
			selectedArena = SXB.YB.LC;
			selectedGameRound = SXB.YB.NC;
		}

		public void JG(int? arena)
		{
			// Nullable equality treats null == null as equal, so reselecting "none" triggers no
			// refresh.
			if (selectedArena == arena)
			{
				return;
			}
			selectedArena = arena;
			// Persists before refreshing, so KCF.ZS and its controller see the saved value.
			SXB.YB.LC = selectedArena ?? -1;
			RD.ZS();
		}

		public void KG(int gameRound)
		{
			if (selectedGameRound == gameRound)
			{
				return;
			}
			// The same guard-store-refresh pattern as JG, but it refreshes through RD.AT.
			selectedGameRound = gameRound;
			SXB.YB.NC = selectedGameRound;
			RD.AT();
		}

		public void LG(int selectedTake)
		{
			// Stored without an equality check or refresh. WF later forwards it.
			SXB.YB.OC = selectedTake;
		}

		public void WF()
		{
			// Pushes the persisted round and take to GQB before RD.YS runs and onStart follows.
			GQB.DQB.BQB.AQB.BB(SXB.YB.NC);
			GQB.DQB.BQB.AQB.AB(SXB.YB.OC);
			PG(RD.YS, onStart);
		}

		public void MG()
		{
			RD.XS();
		}

		public void NG()
		{
			PG(RD.CP, onBack);
		}

		public void OG(int gameRound, int totalGameRounds)
		{
			SXB.YB.MC = gameRound;
			SXB.YB.TB = totalGameRounds;
		}

		private void PG(System.Action<System.Action> action, System.Action callback)
		{
			// Chains the screen action, the caller's callback, then AE. RD.YS and RD.CP both
			// accept a completion callback.
			KC.EB(action).GB(callback).GB(AE).FB(null);
		}
	}

	public sealed partial class KCF : KVE<ECF>, FCF, ZDB, IDB, QCB, IDisposable
	{
		public readonly NDF MH;
		private readonly UCB gameManager;
		private readonly SDF templates;
		private readonly AHB multiplayerManager;
		private readonly AEF profileManager;
		private readonly OCF controller;
		private DCF arenaView;
		public HM PH;
		private LL bestOfButton;
		private TOD startButton;
		public AI BD;
		private HM glowstickMaterial;
		private YGB profileCreation;
		private RCF profilePanel;

		public KCF(AHB multiplayerManager, UCB gameManager, OCF controller, ECF view, AEF profileManager, SDF templates, NDF arenas)
			: base(view)
		{
			this.multiplayerManager = multiplayerManager;
			this.gameManager = gameManager;
			this.controller = controller;
			this.profileManager = profileManager;
			this.templates = templates;
			MH = arenas;
			// Links the view back to this instance, so JG, KG and MG can reach ZS, AT and XS.
			view.RD = this;
			NDB(view.NG);
		}

		public void CP(System.Action onClosed = null)
		{
			FQ();
			LDB();
			startButton.XQ(0f, 0.4f);
			gameManager.OB(0f, null);
			// Slides BD out over 0.4 s. GQ and onClosed run only when the tween completes.
			ZH.MB(BD, null, iTween.EaseType.easeInQuad, 0.4f, null, iTween.LoopType.none, () =>
			{
				GQ();
				ZF.BB(onClosed);
			});
			TR.MB.FD().WB(0f);
		}

		public void NP()
		{
			GQB.EB("QuickGame1PBasicSetupController");
			FOD.BOD.HB.CM = RVC.BB;
			FOD.BOD.EB.CM = RVC.AB;
			ShowSelectionHint();
			profilePanel.RB();
			// Resets the arena parts to their end positions instantly before the start button
			// fades in over 0.4 s.
			arenaView.NB();
			startButton.VQ(0f, 0.4f, true, null);
			gameManager.QB();
		}

		public void XS()
		{
			OOD.GB();
			FQ();
			gameManager.OB(null);
			// OnProfileCreated finishes the flow. The creation UI gets QO 10 and runs GQ through
			// TO.
			profileCreation = multiplayerManager.CreateProfile(controller.GC, OnProfileCreated, null, true);
			((QCB)profileCreation).QO = 10f;
			((QCB)profileCreation).TO(GQ);
		}

		public void YS(System.Action callback)
		{
			FQ();
			LDB();
			TR.MB.ID().WB(0f);
			// Waits 0.5 s before invoking the callback, which from WF leads to onStart.
			BJ.AB(0.5f).BB(callback);
		}

		public void ZS()
		{
			// controller.PC runs first because arenaView.PB reads controller.RB.
			controller.PC();
			arenaView.PB();
		}

		public void AT()
		{
			controller.SC();
			// Copies the new DC and TB into the view, then picks the hint by controller.OC.
			YE.OG(controller.DC, controller.TB);
			profilePanel.TB();
			if (controller.OC)
			{
				ShowTakeHint();
				return;
			}
			ShowSelectionHint();
		}

		protected override void MS(System.Action onDestroy)
		{
			GQB.EB("QuickGame1PBasicSetupController");
			OJ.AB(IGB(() =>
			{
				GQ();
				ZF.BB(onDestroy);
			}));
		}

		protected override void FR()
		{
			IJ.AB(BD);
			IJ.AB(startButton);
			IJ.AB(profileCreation);
			IJ.AB(profilePanel);
			EM.AB<HM>(glowstickMaterial);
			EM.AB<HM>(PH);
		}

		protected override void NS()
		{
			glowstickMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.XD, null).LB();
			PH = new IM(LQ.LO.BB, LQ.KQ.OO.KE, null).LB();
			// BD must exist before arenaView.OB, which parents its root to BD. glowstickMaterial
			// and PH must exist before CreateButtons.
			BD = new AI("QuickGame", null, EG.CB(new EG(0f, 0f)), null, null, QO + 1f);
			arenaView = new DCF(this, controller, YE);
			arenaView.OB();
			profilePanel = new RCF(this, controller, YE, profileManager);
			profilePanel.SB();
			CreateButtons();
			FK.JB(BD, NL.ML.AB);
		}

		private void CreateButtons()
		{
			JWF template = templates.OB;
			startButton = TOD.ZX(OnStartPressed, template.IB, NG.BB(NG.BB(420f)), null, 140f, OG.BB(OG.BB(50f)), null, QO + 3f);
			LL.XR(glowstickMaterial.OB, YQ.HB, null, "Glowstick", MG.CB(new MG(96f, 10f)), true, 1f, startButton, 1f, default(MM), 1f);
			// The caption starts as controller.XB and is refreshed after each press in
			// OnBestOfPressed.
			bestOfButton = LL.XR(PH.OB, controller.XB, null, "BestOf", MG.CB(new MG(14f, 10f)), null, 1f, startButton, 1f, default(MM), 1f);
			ZH.JB(bestOfButton, OnBestOfPressed);
		}

		private void OnStartPressed()
		{
			// Stores the current round values before WF starts the game flow.
			YE.OG(controller.DC, controller.TB);
			YE.WF();
		}

		private void OnBestOfPressed()
		{
			controller.QC();
			// Records controller.WB as the take once QC has updated it.
			YE.LG(controller.WB);
			if (controller.OC)
			{
				ShowTakeHint();
			}
			else
			{
				ShowSelectionHint();
			}
			TR.MB.DB().WB(0f);
			bestOfButton.HS = controller.XB;
		}

		private void OnProfileCreated()
		{
			gameManager.QB();
			ShowSelectionHint();
			IJ.AB(profileCreation);
			profilePanel.PB.NB();
			GQ();
		}

		private void ShowSelectionHint()
		{
			// Sets OC, which AT and OnBestOfPressed read to choose ShowTakeHint next. ShowTakeHint
			// leaves OC unchanged.
			controller.OC = true;
			JWF text = profileManager.DB;
			OOD.DB(XJ.BB(text.IB, new object[]
			{
				controller.JC,
				controller.EC,
				controller.WB
			}));
		}

		private void ShowTakeHint()
		{
			// Uses the same template and arguments (JC, EC, WB) as ShowSelectionHint, but sends
			// the text through OOD.LB instead of OOD.DB.
			JWF text = profileManager.DB;
			OOD.LB(XJ.BB(text.IB, new object[]
			{
				controller.JC,
				controller.EC,
				controller.WB
			}));
		}
	}
}
