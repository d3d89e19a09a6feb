/*
 * Builds and runs a small arcade scene under an "ArcadeView" parent: a thrower, camera moves,
 * falling books, a board of targets, a tutorial hit box and controls. KC must run first, because
 * it creates the objects group and every child that the other methods use, and it subscribes to
 * game flow changes. IC, JC and NC each bring the camera and thrower into place in their own way,
 * and all three finish in PlayIntro. PlayIntro drops the board and books, starts the level music,
 * advances the game flow and then calls onComplete. FC and GC take the scene back out, and Dispose
 * unsubscribes and releases the materials and objects.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using System.Collections;
	using UnityEngine;

	public sealed class PJB: IDisposable
	{
		/// <summary>
		/// Static, so it touches no instance state: it calls SLD.GB and then the same fade that
		/// SelectTutorial uses.
		/// </summary>
		public static void AC()
		{
			SLD.GB();
			FadeScreen();
		}

		private static void PlayMusic(string track)
		{
			SLD.DB(track);
		}

		private static void OnIntroComplete()
		{
		}

		private static void FadeScreen()
		{
			LLD.HLD.FB.PW(0f, 0.3f, null);
		}

		/// <summary>
		/// Subscribed in KC and MC and unsubscribed in Dispose, always through the
		/// HandleGameFlowChanged method.
		/// </summary>
		private readonly GLD gameFlow;

		/// <summary>
		/// Final camera position; JC assigns it directly, while PanCamera and NC tween to it.
		/// </summary>
		private readonly Vector3 cameraPosition;

		private readonly float cameraZoom;

		private readonly QD arcadeView;

		private readonly FJB level;

		private readonly System.Action onGameFlowChanged;

		private readonly System.Action onControlsChanged;

		/// <summary>
		/// Receives target.EB and the hit model from the closures made in SetUpTarget.
		/// </summary>
		private readonly System.Action<int, QD> onTargetHit;

		private readonly System.Action onTutorialSelected;

		private readonly System.Action<int, QD> onInactiveTargetHit;

		private readonly NLD thrower;

		private readonly Vector3 throwerPosition;

		private readonly Vector3 lookAtPosition;

		/// <summary>
		/// This field and the fields below stay null until KC runs, yet Dispose passes each of them
		/// to PM.AB or UJ.AB without a null check.
		/// </summary>
		private QD books;

		private SM booksMaterial;

		private VT controls;

		/// <summary>
		/// Holds the zoom from before JC or PanCamera zoomed in, and GC tweens back to it; before
		/// either has run it is the float default 0.
		/// </summary>
		private float previousZoom;

		/// <summary>
		/// Created by the first active target only, then shared by every active target; it stays
		/// null if the level has none.
		/// </summary>
		private SM activeTargetMaterial;

		private QD objects;

		private QD board;

		private IJB accuracyZones;

		private SM boardMaterial;

		private SM shadowMaterial;

		private SM tutorialTextMaterial;

		private QD tutorialCollider;

		public VRC EC { get; private set; }

		/// <summary>
		/// Only stores the dependencies, creates the ArcadeView root and fixes the camera and
		/// thrower values; the scene content is built later, in KC.
		/// </summary>
		public PJB(QD parent, NLD thrower, GLD gameFlow, FJB level, System.Action onTutorialSelected, System.Action onGameFlowChanged, System.Action<int, QD> onInactiveTargetHit, System.Action<int, QD> onTargetHit, System.Action onControlsChanged)
		{
			this.thrower = thrower;
			this.gameFlow = gameFlow;
			this.level = level;
			this.onTutorialSelected = onTutorialSelected;
			this.onGameFlowChanged = onGameFlowChanged;
			this.onInactiveTargetHit = onInactiveTargetHit;
			this.onTargetHit = onTargetHit;
			this.onControlsChanged = onControlsChanged;
			this.arcadeView = new WM("ArcadeView", parent, null);
			// GN.KB receives three candidates of each type; the third camera candidate differs
			// from the others only in z (-6.62 against -6.315).
			this.throwerPosition = GN.KB<Vector3>(new Vector3(-1.69f, 4.54f, -2.6f), new Vector3(-2.2f, 4.69f, -2.17f), new Vector3(-1.467f, 4.45f, -2.88f));
			this.cameraZoom = GN.KB<float>(35f, 39f, 30f);
			this.lookAtPosition = new Vector3(0.1f, 3.022f, -1.579f);
			this.cameraPosition = GN.KB<Vector3>(new Vector3(4.678f, 4.882f, -6.315f), new Vector3(4.678f, 4.882f, -6.315f), new Vector3(
			4.678f, 4.882f, -6.62f));
		}

		/// <summary>
		/// Exit animation. The books, board, EC.get_ID() and the thrower all get the same
		/// easeInCirc tween of 0.4 s with the value 10f. Only the board's tween has a completion
		/// callback, PlayBoardDrop, which plays its "Drop" animation again.
		/// </summary>
		public void FC()
		{
			YED.YB();
			this.tutorialCollider.KM(0f);
			this.EC.NC();
			this.gameFlow.MB(null);
			SLD.GB();
			this.controls.JB(0.4f);
			this.books.JB(null, iTween.EaseType.easeInCirc, null, null, null, 0.4f, null, 10f, null, null, iTween.LoopType.none, null, null);
			this.board.JB(null, iTween.EaseType.easeInCirc, null, null, null, 0.4f, null, 10f, null, null, iTween.LoopType.none, new System.Action(this.PlayBoardDrop), null);
			this.EC.get_ID().JB(null, iTween.EaseType.easeInCirc, null, null, null, 0.4f, null, 10f, null, null, iTween.LoopType.none, null, null);
			this.thrower.JB(null, iTween.EaseType.easeInCirc, null, null, null, 0.4f, null, 10f, null, null, iTween.LoopType.none, null, null);
			ES.MB.KC().WB(0f);
		}

		/// <summary>
		/// All three camera moves take 2.7 s: position to target.get_EB(), look-at to
		/// target.get_FB(), and zoom back to previousZoom. NJ.AB(2.7f) uses the same duration, so
		/// onComplete runs as they end.
		/// </summary>
		public void GC(ORC target, System.Action onComplete)
		{
			LLD.ILD.AB.ML.get_FB("FoldUp").JB(0.5f, null);
			this.objects.XB(true).JB(null, iTween.EaseType.easeInCirc, null, null, null, 0.4f, null, 10f, null, null, iTween.LoopType.none, null, null);
			ES.MB.KC().WB(0f);
			this.controls.HB();
			this.EC.RC();
			this.thrower.ZO();
			LLD.HLD.EB.XB(true).JB(null, iTween.EaseType.easeInOutQuad, null, null, target.get_EB(), 2.7f, null, null, null, null, iTween.LoopType.none, null, null);
			LLD.HLD.HB.XB(true).JB(null, iTween.EaseType.easeInOutQuad, null, null, target.get_FB(), 2.7f, null, null, null, null, iTween.LoopType.none, null, null);
			GG.BB(LLD.HLD.EB, this.previousZoom, 2.7f, 0f, iTween.EaseType.easeInOutQuad, "Zoom", null);
			NJ.AB(2.7f).BB(onComplete);
		}

		/// <summary>
		/// StopController calls EC.RC, the same call GC makes.
		/// </summary>
		public void HC()
		{
			this.StopController();
			this.controls.IB();
		}

		/// <summary>
		/// Full entry. The waits before PlayIntro add up to 0.5 + 1 + 0.1 + 1.1 = 2.7 s. PanCamera
		/// is handed to AK.AB without yielding its result; it starts at 0.5 s and runs for 2.4 +
		/// 1.5 = 3.9 s. Its final leg therefore still runs when PlayIntro begins at 2.7 s.
		/// </summary>
		public IEnumerator IC(System.Action onComplete)
		{
			SLD.GB();
			this.MoveThrowerIn();
			yield return new WaitForSeconds(0.5f);
			AK.AB(this.PanCamera());
			yield return new WaitForSeconds(1f);
			this.objects.FB(0f);
			this.board.ML.get_FB("Drop").HB(0f);
			this.EC.GC(null);
			ES.MB.JC().WB(1.3f);
			yield return new WaitForSeconds(0.1f);
			LLD.ILD.AB.ML.get_FB("FoldDown").JB(0f, null);
			ES.MB.ZD().WB(0f);
			yield return new WaitForSeconds(1.1f);
			yield return AK.AB(this.PlayIntro(onComplete));
		}

		/// <summary>
		/// Short entry. It saves previousZoom before overwriting the zoom, then snaps the camera,
		/// look-at and thrower to the end states that IC reaches by tweening. The rotation (0,
		/// 231.781, 1.645) matches the angles that MoveThrowerIn rotates to.
		/// </summary>
		public IEnumerator JC(System.Action onComplete)
		{
			SLD.CB();
			VMD camera = LLD.HLD.EB;
			this.previousZoom = camera.CN;
			camera.CN = this.cameraZoom;
			((SD)camera).VL = this.cameraPosition;
			LLD.HLD.HB.VL = this.lookAtPosition;
			this.thrower.VL = this.throwerPosition;
			this.thrower.XL = LK.KB(new Vector3(0f, 231.781f, 1.645f));
			LLD.ILD.AB.ML.get_FB("FoldDown").IB();
			yield return AK.AB(this.PlayIntro(onComplete));
		}

		/// <summary>
		/// Only gameFlow is null-checked; the unsubscribe removes one HandleGameFlowChanged
		/// subscription.
		/// </summary>
		public void Dispose()
		{
			if (this.gameFlow != null)
			{
				this.gameFlow.KB(new System.Action(this.HandleGameFlowChanged));
			}
			YED.YB();
			PM.AB(this.booksMaterial);
			PM.AB(this.activeTargetMaterial);
			PM.AB(this.boardMaterial);
			PM.AB(this.shadowMaterial);
			PM.AB(this.tutorialTextMaterial);
			UJ.AB(this.accuracyZones);
			UJ.AB(this.EC);
			UJ.AB(this.books);
			UJ.AB(this.controls);
			UJ.AB(this.board);
			UJ.AB(this.tutorialCollider);
			UJ.AB(this.objects);
			UJ.AB(this.arcadeView);
		}

		/// <summary>
		/// CreateObjects must come before CreateBooks, CreateBoard and CreateTutorial, because each
		/// of them parents its objects under this.objects.
		/// </summary>
		public void KC()
		{
			this.ClearEffects();
			this.gameFlow.NB(new System.Action(this.HandleGameFlowChanged));
			this.CreateObjects();
			this.CreateBooks(this.objects);
			this.CreateBoard(this.objects);
			this.CreateTutorial();
			this.CreateControls();
		}

		public void LC(System.Action onComplete)
		{
			// Tweens the thrower's DW() in 0.25 s to x 1.188, z -3.032, keeping its current FM as
			// the middle component, and passes onComplete as the tween's completion callback.
			this.thrower.DW().JB(null, iTween.EaseType.easeInOutQuad, false, null, new Vector3(1.188f, this.thrower.FM, -3.032f), 0.25f, null, null, null, null, iTween.LoopType.none, onComplete, null);
		}

		public void MC()
		{
			// Resume subscribes to game flow changes again; any earlier subscription is removed
			// first so Dispose, which removes one subscription, leaves no handler behind.
			this.gameFlow.KB(new System.Action(this.HandleGameFlowChanged));
			this.gameFlow.NB(new System.Action(this.HandleGameFlowChanged));
			this.EC.PC(1f);
			PJB.PlayMusic(this.level.DB);
			this.controls.GB();
		}

		/// <summary>
		/// Re-entry. It waits 0.2 s, then tweens the look-at, camera and zoom back to the stored
		/// values over 1.5 s. Further waits of 0.15 s and 0.5 s mean PlayIntro starts 0.85 s in.
		/// ClearEffects runs only after PlayIntro has finished, onComplete included.
		/// </summary>
		public IEnumerator NC(System.Action onComplete)
		{
			this.EC.NC();
			yield return new WaitForSeconds(0.2f);
			LLD.HLD.HB.XB(true).JB(null, iTween.EaseType.easeInOutQuad, false, null, this.lookAtPosition, 1.5f, null, null, null, null, iTween.LoopType.none, null, null);
			LLD.HLD.EB.JB(null, iTween.EaseType.easeInOutQuad, false, null, this.cameraPosition, 1.5f, null, null, null, null, iTween.LoopType.none, null, null);
			GG.BB(LLD.HLD.EB, this.cameraZoom, 1.5f, 0f, iTween.EaseType.easeInOutQuad, "Zoom", null);
			this.EC.MD(1.5f, 0f, 0f);
			yield return new WaitForSeconds(0.15f);
			this.EC.get_ID().JB(null, iTween.EaseType.easeInCirc, true, null, null, 1.2f, null, 0f, null, null, iTween.LoopType.none, null, null);
			yield return new WaitForSeconds(0.5f);
			this.thrower.JB(null, iTween.EaseType.linear, null, null, null, 1.5f, null, this.throwerPosition.y, null, null, iTween.LoopType.none, null, null);
			yield return AK.AB(this.PlayIntro(onComplete));
			this.ClearEffects();
		}

		/// <summary>
		/// 2.509 is the same value as the books' y in the QL set by CreateBooks.
		/// </summary>
		private void DropBooks()
		{
			this.books.FB(2.509f);
			this.books.ML.get_FB("Drop").MB();
			this.books.ML.get_FB("Drop").JB(0f, null);
			ES.MB.GB().WB(0.2f);
		}

		/// <summary>
		/// The first leg moves the look-at and camera to intermediate points over 2.3 s, keeping
		/// the final y values. The 2.4 s wait leaves 0.1 s of slack before the 1.5 s zoom and the
		/// return to the final positions.
		/// </summary>
		private IEnumerator PanCamera()
		{
			VMD camera = LLD.HLD.EB;
			this.previousZoom = camera.CN;
			LLD.HLD.HB.JB(null, iTween.EaseType.easeInOutQuad, false, null, new Vector3(-0.239f, this.lookAtPosition.y, 0.018f), 2.3f, null, null, null, null, iTween.LoopType.none, null, null);
			camera.JB(null, iTween.EaseType.easeInOutQuad, false, null, new Vector3(5.96f, this.cameraPosition.y, -7.33f), 2.3f, null, null, null, null, iTween.LoopType.none, null, null);
			yield return new WaitForSeconds(2.4f);
			GG.BB(camera, this.cameraZoom, 1.5f, 0f, iTween.EaseType.easeInOutQuad, "Zoom", null);
			LLD.HLD.HB.JB(null, iTween.EaseType.easeInOutQuad, false, null, this.lookAtPosition, 1.5f, null, null, null, null, iTween.LoopType.none, null, null);
			camera.JB(null, iTween.EaseType.easeInOutQuad, false, null, this.cameraPosition, 1.5f, null, null, null, null, iTween.LoopType.none, null, null);
		}

		/// <summary>
		/// The path passes through (0, 4.2, -1.8) to throwerPosition over 2.5 s after a 0.6 s
		/// delay; the chained SB call uses the same delay and duration for the rotation.
		/// </summary>
		private void MoveThrowerIn()
		{
			this.thrower.JB(new Nullable<float>(0.6f), iTween.EaseType.easeInOutQuad, new Nullable<bool>(false), new Vector3[]
			{
				new Vector3(0f, 4.2f, -1.8f),
				this.throwerPosition
			}, null, new Nullable<float>(2.5f), null, null, null, null, iTween.LoopType.none, null, null).SB(new Nullable<float>(0.6f), iTween.EaseType.easeInOutQuad, null, iTween.LoopType.none, new Nullable<float>(2.5f), null, new Nullable<float>(0f), new Nullable<float>(231.781f), new Nullable<float>(1.645f), null);
		}

		/// <summary>
		/// Shared ending of IC, JC and NC, and the only place the books drop, the music starts and
		/// gameFlow.OB is called. It waits 1.7 s in total (0.5 + 0.3 + 0.5 + 0.4). onComplete is
		/// invoked without a null check, so callers must pass one.
		/// </summary>
		private IEnumerator PlayIntro(System.Action onComplete)
		{
			this.objects.FB(0f);
			this.board.FM = 0f;
			this.controls.KB();
			this.board.ML.get_FB("Drop").JB(0f, null);
			this.books.ML.get_FB("Drop").HB(0f);
			this.accuracyZones.DB();
			yield return new WaitForSeconds(0.5f);
			this.DropBooks();
			PJB.PlayMusic(this.level.DB);
			// CreateTutorial and FC call KM(0f) on this collider, and this LM(0f) call is the
			// opposite one.
			this.tutorialCollider.LM(0f);
			this.ConfigureTrajectory();
			yield return new WaitForSeconds(0.3f);
			yield return new WaitForSeconds(0.5f);
			this.gameFlow.OB();
			yield return new WaitForSeconds(0.4f);
			PJB.OnIntroComplete();
			this.accuracyZones.EB();
			this.controls.GB();
			onComplete();
		}

		/// <summary>
		/// One material is shared by every listed book path, so Dispose releases it once.
		/// </summary>
		private void CreateBooks(QD parent)
		{
			this.books = XQ.SO.OO.NO.CB.BB(null, null, null, null, "Books", parent, null, false);
			this.books.QL = new Vector3(-1.45f, 2.509f, 4.477f);
			this.booksMaterial = new TM(XQ.BP.LB, XQ.WQ.FQ.DQ.OB, null).RB();
			RK.DB(this.books, this.booksMaterial, "book_001");
			RK.DB(this.books, this.booksMaterial, "book_002");
			RK.DB(this.books, this.booksMaterial, "book_003");
			RK.DB(this.books, this.booksMaterial, "book_005");
			RK.DB(this.books, this.booksMaterial, "book_006");
			RK.DB(this.books, this.booksMaterial, "book_007");
			RK.DB(this.books, this.booksMaterial, "book_008");
			RK.DB(this.books, this.booksMaterial, "book_009");
			RK.DB(this.books, this.booksMaterial, "book_010");
			RK.DB(this.books, this.booksMaterial, "book_011");
			RK.DB(this.books, this.booksMaterial, "book_012");
			RK.DB(this.books, this.booksMaterial, "BOOK_FOLDING/BOOK_BACK");
			RK.DB(this.books, this.booksMaterial, "BOOK_FOLDING/BOOK_COVER");
			this.books.ML.HB(0f);
			this.books.ML.get_FB("Drop").HB(0f);
		}

		/// <summary>
		/// Runs at the start of KC and at the end of NC.
		/// </summary>
		private void ClearEffects()
		{
			YED.GC();
			YED.TB();
			YED.AC();
		}

		/// <summary>
		/// For an active target (FB true), the active model gets the shared material, a
		/// MeshCollider and a handler for onTargetHit. Otherwise the inactive model gets the
		/// collider and a handler for onInactiveTargetHit. In both cases KM and LM are called on
		/// opposite models.
		/// </summary>
		private void SetUpTarget(FJB.EJB target)
		{
			QD activeModel = RK.HB(this.board, target.GB);
			QD inactiveModel = RK.HB(this.board, target.HB);
			if (target.FB)
			{
				if (this.activeTargetMaterial == null)
				{
					this.activeTargetMaterial = new TM(XQ.BP.KB, XQ.WQ.FQ.DQ.PB, null).RB();
					this.activeTargetMaterial.VB.renderQueue = ABC.HB;
				}
				RK.DB(activeModel, this.activeTargetMaterial);
				activeModel.LM(0f);
				inactiveModel.KM(0f);
				activeModel.IM<MeshCollider>();
				// The lambda captures this target and this model, so each handler reports its own
				// target.EB.
				RK.CB(activeModel, new SK((hitObject, hitPoint) => this.onTargetHit(target.EB, activeModel)));
				return;
			}
			activeModel.KM(0f);
			inactiveModel.LM(0f);
			inactiveModel.IM<MeshCollider>();
			RK.CB(inactiveModel, new SK((hitObject, hitPoint) => this.onInactiveTargetHit(target.EB, inactiveModel)));
		}

		private void CreateControls()
		{
			this.controls = OD.DB<VT>();
			this.controls.add_AB(this.onControlsChanged);
		}

		/// <summary>
		/// FB(10f) here is later reset with FB(0f) by IC and PlayIntro.
		/// </summary>
		private void CreateObjects()
		{
			this.objects = new UM("Objects", null, this.arcadeView, null);
			this.objects.FB(10f);
		}

		/// <summary>
		/// GameObject.Find returns null when no "TXT_schoolTutorial" object exists, and reading
		/// .renderer would then throw.
		/// </summary>
		private void CreateTutorial()
		{
			this.EC = new VRC(new LKC(), true, null, true);
			this.EC.ZB(this.objects);
			this.tutorialTextMaterial = new TM(XQ.BP.LB, XQ.WQ.FQ.DQ.UB, null).RB();
			GameObject.Find("TXT_schoolTutorial").renderer.sharedMaterial = this.tutorialTextMaterial.VB;
			HN factory = XQ.YO.DB;
			Nullable<Vector3> position = new Nullable<Vector3>(new Vector3(-1.107f, 2.825f, 4.116f));
			Nullable<Vector3> scale = new Nullable<Vector3>(new Vector3(2.375f, 0.732f, 0.408f));
			// Box at (-1.107, 2.825, 4.116), rotated 332.549 degrees about y and scaled (2.375,
			// 0.732, 0.408). A hit routes through OnTutorialColliderHit to SelectTutorial.
			this.tutorialCollider = factory.BB(position, new Nullable<Quaternion>(LK.KB(new Vector3(0f, 332.549f, 0f))), null, null, "TutorialCollider", this.objects, scale, false);
			this.tutorialCollider.IM<BoxCollider>();
			RK.CB(this.tutorialCollider, new SK(this.OnTutorialColliderHit));
			this.tutorialCollider.KM(0f);
		}

		/// <summary>
		/// The board material goes to every MeshRenderer under the board, and the shadow material
		/// then goes to those under MASTER_ROTATE/SHADOWS. If the shadow renderers are also board
		/// children, the second pass overrides the first, so the two passes must stay in this
		/// order.
		/// </summary>
		private void CreateBoard(QD parent)
		{
			this.board = XQ.SO.OO.NO.AB.BB(null, null, null, null, null, parent, null, false);
			this.boardMaterial = new TM(XQ.BP.KB, XQ.WQ.FQ.DQ.SB, null).RB();
			this.boardMaterial.VB.renderQueue = ABC.HB;
			this.shadowMaterial = new TM(XQ.BP.BB, XQ.WQ.FQ.DQ.TB, null).RB();
			this.shadowMaterial.VB.color = XJ.AB(this.shadowMaterial.VB.color, 0f);
			((PD)this.board).LL.GetComponentsInChildren<MeshRenderer>().AB(new System.Action<MeshRenderer>(this.ApplyBoardMaterial));
			((PD)RK.HB(this.board, "MASTER_ROTATE/SHADOWS")).LL.GetComponentsInChildren<MeshRenderer>().AB(new System.Action<MeshRenderer>(this.ApplyShadowMaterial));
			this.board.ML.get_FB("Drop").NB();
			this.accuracyZones = new IJB(this.shadowMaterial.VB, RK.HB(this.board, "MASTER_ROTATE/ACCURACY_ZONES"));
			// Each target in level.CB gets its models, collider and hit handler from SetUpTarget.
			foreach (FJB.EJB target in this.level.CB)
			{
				this.SetUpTarget(target);
			}
		}

		/// <summary>
		/// Sets four values on EC.get_FC(): 0, 30, 70 and a zero vector, then calls PC(2f); MC
		/// calls PC(1f) instead.
		/// </summary>
		private void ConfigureTrajectory()
		{
			this.EC.get_FC().set_LB(0f);
			this.EC.get_FC().set_NB(30f);
			this.EC.get_FC().set_OB(70f);
			this.EC.get_FC().set_PB(Vector2.zero);
			this.EC.PC(2f);
		}

		/// <summary>
		/// The same method is passed when subscribing and unsubscribing, which lets KB remove what
		/// NB added.
		/// </summary>
		private void HandleGameFlowChanged()
		{
			this.onGameFlowChanged();
		}

		/// <summary>
		/// Fades the screen before handing control to onTutorialSelected.
		/// </summary>
		private void SelectTutorial()
		{
			PJB.FadeScreen();
			this.onTutorialSelected();
		}

		private void StopController()
		{
			this.EC.RC();
		}

		private void PlayBoardDrop()
		{
			this.board.ML.get_FB("Drop").MB();
		}

		private void OnTutorialColliderHit(QD hitObject, Vector3 hitPoint)
		{
			this.SelectTutorial();
		}

		/// <summary>
		/// Assigning sharedMaterial gives every renderer the one material instance, which Dispose
		/// releases once.
		/// </summary>
		private void ApplyBoardMaterial(MeshRenderer meshRenderer)
		{
			meshRenderer.sharedMaterial = this.boardMaterial.VB;
		}

		private void ApplyShadowMaterial(MeshRenderer meshRenderer)
		{
			meshRenderer.sharedMaterial = this.shadowMaterial.VB;
		}
	}
}
