/*
 * Builds a screen whose camera draws into a RenderTexture that is shown on a panel, adds header
 * panels, buttons and a round title, and tweens the screen in and out with iTween. The abstract
 * base class creates the shared camera, texture, material, skins and container FB in NC; derived
 * setup then fills BB, HB, PB and QB. The IC, JC, KC, LC and MC methods move FB and its children.
 * AQC runs NC through ZC before each of its five data setups, and its PC, QC, RC, SC and TC
 * methods move the camera to positions read from SB and then reveal the controls through OC.
 * Dispose releases everything once, calling the derived UB first.
 */
using System;
using Dalvitro.Unity.TTT.DTO.KO;
using UnityEngine;
// ReSharper disable PossibleNullReferenceException

namespace Dalvitro.Unity.TTT.Runtime
{
	/// <summary>
	/// NC must run before any other instance method, because it creates FB, KB, AB and GB. JC and
	/// KC dereference PB and KB without a null check, so derived setup must assign PB before either
	/// is called.
	/// </summary>
	public abstract class YPC : IDisposable
	{
		// ReSharper disable once InconsistentNaming
		protected JM AB;

		protected QD BB;
		protected float CB;
		private Material _viewMaterial;
		private bool _disposed;
		protected KI FB;
		protected SM GB;
		protected QD HB;
		private QD _viewPanel;
		private SM _panelSkin;
		// ReSharper disable once InconsistentNaming
		protected PCD KB;
		private RenderTexture _renderTexture;
		protected Action MB;
		protected Action NB;
		protected Action OB;
		protected PCD PB;
		protected QD QB;

		/// <summary>
		/// Setting targetTexture makes the camera render into the texture instead of the screen;
		/// the view panel's material then displays that texture.
		/// </summary>
		private static JM CreateCamera(RenderTexture texture)
		{
			var quad = XQ.YO.IB.BB();
			var camera = new JM(quad.LL);
			camera.LL.camera.targetTexture = texture;
			return camera;
		}

		/// <summary>
		/// Lays out a left cap at x 0, a right cap at x 238 and a stretch piece at x 60 widened by
		/// 118, all inside one container. The container's y is WNF.NB minus 98 minus offset, so a
		/// larger offset places it lower.
		/// </summary>
		protected static QD WB(SM mat, float offset, Action onClick)
		{
			var cont = new KI("ChangeBatPanel", null, new QG(NG.BB(172f), WNF.NB - VG.BB(98f) - offset));

			YL.LR(mat, EOD.CB, null, "ClearPanelLeft", new UG(0f, 0f), parent: cont);
			YL.LR(mat, EOD.CB, null, "ClearPanelRight", new UG(238f, 0f), parent: cont).MB();
			var cs = YL.LR(mat, EOD.DB, null, "ClearPanelStretch", new UG(60f, 0f), parent: cont);
			var lbl = YL.LR(mat, EOD.BB, null, "ChangeBatText", new UG(20f, 16f), lineSpacing: 1f, parent: cont);
			var icon = YL.LR(mat, EOD.AB, null, "ChangeBatIcon", new UG(130f, 12f), lineSpacing: 1f, parent: cont);

			cs.MB(VG.BB(118f));

			// The label and the icon share this one wrapper, so a click on either first calls
			// ES.MB.MB().WB() and then the caller's callback.
			Action onBatClick = () =>
			{
				ES.MB.MB().WB();
				onClick();
			};

			lbl.JB(onBatClick);
			icon.KB(onBatClick);

			cont.VB();
			return cont;
		}

		protected static PCD XB(float offset, Action onClick)
		{
			return PCD.HU(onClick, offset);
		}

		/// <summary>
		/// Uses the same cap-and-stretch layout as WB but wider: the right cap sits at 358 and the
		/// stretch is 238. The team names are passed to the "{0}\nvs.\n{1}" template for the label.
		/// </summary>
		protected static QD YB(SM mat, float offset, string team1, string team2)
		{
			var cont = new KI("NextMatchPanel", null, new QG(NG.BB(416f), WNF.NB - VG.BB(98f) - offset));

			YL.LR(mat, EOD.CB, null, "ClearPanelLeft", new UG(0f, 0f), parent: cont);
			YL.LR(mat, EOD.CB, null, "ClearPanelRight", new UG(358f, 0f), parent: cont).MB();
			var cs = YL.LR(mat, EOD.DB, null, "ClearPanelStretch", new UG(60f, 0f), parent: cont);
			YL.LR(mat, EOD.TB, null, "NextMatch", new UG(20f, 16f), lineSpacing: 1f, parent: cont);

			cs.MB(VG.BB(238f));

			VD.LR("NextMatchLabel", JK.BB("{0}\nvs.\n{1}", team1, team2), XQ.AO.NC, Color.white, cont, new UG(236f, 44f), size: 6.4f, scaleX: 0.65f);

			cont.VB();
			return cont;
		}

		/// <summary>
		/// The child named "Content" gets the material whose mainTexture is the render texture,
		/// which is how the camera image appears inside the panel.
		/// </summary>
		private static QD CreateViewPanel(QD cont, SM mat, Material material)
		{
			var inner = UD.LR("Panel", XQ.SO.LO.RB, mat, cont, new UG(32f, 22f));
			var contentPanel = RK.HB(inner, "Content");
			contentPanel.BM = -0.3f;
			contentPanel.LL.renderer.material = material;
			return inner;
		}

		protected static PCD AC(float speed, Action onClick)
		{
			return PCD.JU(onClick, fieldOfView: 180f, rotSpeed: speed);
		}

		private static PCD CreateBackButton(float speed, Action onClick)
		{
			return PCD.KU(onClick, maxFOV: 166f, rotSpeed: speed);
		}

		/// <summary>
		/// Each title helper places a fixed text under c with the same font and position. DC is the
		/// exception: it uses another font, another position and parentScale 3.
		/// </summary>
		protected static QD CC(QD c)
		{
			return RND.LR("Title", "final", XQ.AO.WN.KD, new UG(NG.BB(49f), OG.BB(32f)), c);
		}

		protected static QD DC(QD c)
		{
			return RND.LR("Title", "group stage", XQ.AO.WN.MD, new UG(NG.BB(62f), OG.BB(40f)), c, parentScale: 3f);
		}

		protected static QD EC(QD c)
		{
			return RND.LR("Title", "round 1", XQ.AO.WN.KD, new UG(NG.BB(49f), OG.BB(32f)), c);
		}

		protected static QD FC(QD c)
		{
			return RND.LR("Title", "round 2", XQ.AO.WN.KD, new UG(NG.BB(49f), OG.BB(32f)), c);
		}

		protected static QD GC(QD c)
		{
			return RND.LR("Title", "quarter final", XQ.AO.WN.KD, new UG(NG.BB(49f), OG.BB(32f)), c);
		}

		protected static QD HC(QD c)
		{
			return RND.LR("Title", "semi final", XQ.AO.WN.KD, new UG(NG.BB(49f), OG.BB(32f)), c);
		}

		/// <summary>
		/// onComplete is not tied to the 0.5 s tween. It is handed to NJ.AB(0.7f).BB instead.
		/// </summary>
		public void IC(Action onComplete)
		{
			ES.MB.GD().WB();
			FB.QB(easeType: iTween.EaseType.easeOutQuad, time: 0.5f, toX: NG.BB(0f));
			NJ.AB(0.7f).BB(onComplete);
		}

		/// <summary>
		/// BB and HB are null-checked because a derived class may leave them unset. Only the tween
		/// of FB carries onComplete.
		/// </summary>
		public void JC(Action onComplete)
		{
			if (BB != null)
				BB.UL = FB;
			if (HB != null)
				HB.UL = FB;
			PB.UL = FB;
			KB.UL = FB;
			FB.QB(time: 0.4f, toY: WNF.NB, onComplete: onComplete);
			ES.MB.FD().WB();
		}

		/// <summary>
		/// Unlike JC, PB is not given FB as UL; it gets its own ZO(0, 0.4) call. FB then moves past
		/// the negative WNF.OB edge by a further 200.
		/// </summary>
		public void KC(Action onComplete)
		{
			if (BB != null)
				BB.UL = FB;
			if (HB != null)
				HB.UL = FB;
			PB.ZO(0f, 0.4f);
			KB.UL = FB;
			FB.QB(time: 0.4f, toX: -WNF.OB - VG.BB(200f), onComplete: onComplete);
			ES.MB.FD().WB();
		}

		/// <summary>
		/// KB and BB move 550 to the left and HB and PB 550 to the right in local space, while FB
		/// moves to WNF.NB. Only FB's 0.5 s tween calls onComplete.
		/// </summary>
		public void LC(Action onComplete)
		{
			ZJ.GB(KB, time: 0.3f, toX: -NG.BB(550f), space: Space.Self);
			ZJ.GB(BB, time: 0.3f, toX: -NG.BB(550f), space: Space.Self);
			ZJ.GB(HB, time: 0.3f, toX: NG.BB(550f), space: Space.Self);
			ZJ.GB(PB, time: 0.3f, toX: NG.BB(550f), space: Space.Self);
			FB.QB(time: 0.5f, toY: WNF.NB, onComplete: onComplete);
			ES.MB.FD().WB();
		}

		public void Dispose()
		{
			// The flag turns repeated calls into no-ops, so nothing is released twice.
			if (_disposed)
				return;
			_disposed = true;

			// The derived objects are released before the base objects they were built from.
			UB();
			UnityEngine.Object.Destroy(_viewMaterial);

			UJ.AB(_panelSkin);
			UJ.AB(GB);
			UJ.AB(BB);
			UJ.AB(HB);
			UJ.AB(AB);
			UJ.AB(_viewPanel);
			UJ.AB(QB);
			UJ.AB(PB);
			UJ.AB(KB);
			UJ.AB(FB);

			// ReSharper disable once Unity.ImplicitlyDestroyedNativeWrapper
			if (_renderTexture != null)
			{
				// The texture is discarded and released before it is handed to GD.CB.
				_renderTexture.DiscardContents();
				_renderTexture.Release();

				// ReSharper disable once UseNullPropagation
				GD.CB(_renderTexture);
			}
		}

		public void MC(Action onComplete)
		{
			// FB's FM is set to -WNF.NB before the tweens start. The children then move with the
			// directions mirrored from LC, and FB's 0.5 s tween calls onComplete.
			FB.FM = -WNF.NB;
			ZJ.GB(KB, 0.4f, easeType: iTween.EaseType.easeOutQuad, time: 0.3f, toX: NG.BB(550f), space: Space.Self);
			ZJ.GB(BB, 0.4f, easeType: iTween.EaseType.easeOutQuad, time: 0.3f, toX: NG.BB(550f), space: Space.Self);
			ZJ.GB(HB, 0.4f, easeType: iTween.EaseType.easeOutQuad, time: 0.3f, toX: -NG.BB(550f), space: Space.Self);
			ZJ.GB(PB, 0.4f, easeType: iTween.EaseType.easeOutQuad, time: 0.3f, toX: -NG.BB(550f), space: Space.Self);
			FB.QB(easeType: iTween.EaseType.easeOutQuad, time: 0.5f, toY: OG.BB(0f), onComplete: onComplete);
		}


		protected void NC(string name)
		{
			// The skins must exist before CreateViewPanel and WB use them, and the render texture
			// must exist before the camera and the material that read it.
			_panelSkin = new TM(XQ.BP.AB, XQ.WQ.FP.VD).RB();
			
			FB = new KI(name, null, MG.CB(new MG()));
			_renderTexture = MT.AB(new RenderTexture(VG.BB(874f), WG.BB(524f), 24, RenderTextureFormat.ARGB32));
			AB = CreateCamera(_renderTexture);
			// This is the camera's starting pose. WC keeps it, while the other setups overwrite
			// it.
			AB.VL = new Vector3(0f, 1500f, -352f);
			AB.XL = LK.KB(new Vector3(80f, 5.5f, 0f));
			AB.LL.camera.rect = new Rect(0f, 0f, 1f, 1f);
			_viewMaterial = new Material(XQ.BP.LB) {mainTexture = _renderTexture};
			GB = new TM(XQ.BP.BB, XQ.WQ.FP.FD).RB();

			CB = WG.BB(GN.KB(90, 122));

			_viewPanel = CreateViewPanel(FB, _panelSkin, _viewMaterial);
			// OB is read here, at call time, so it must already hold the back callback. AQC's
			// constructor ensures this.
			KB = CreateBackButton(CB, OB);
			FB.EM = WNF.OB;
		}

		protected void OC(Action onComplete)
		{
			// onComplete runs right after these tweens are started inside the delayed callback,
			// not when they finish.
			NJ.AB(0.9f).BB(() =>
			{
				KB.XO(0f, 0.4f);
				PB.XO(0f, 0.4f);
				ZJ.EB(BB, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f);
				ZJ.EB(HB, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f);
				onComplete();
			});
		}

		protected abstract void UB();

		// ReSharper restore InconsistentNaming
	}

	/// <summary>
	/// The constructor only stores the callbacks. Each setup method rebuilds the whole screen
	/// through ZC.
	/// </summary>
	public sealed class AQC : YPC
	{
		/// <summary>
		/// This is the change-bat callback, given to WB in ZC.
		/// </summary>
		private readonly Action RB;
		private VPC SB;

		public AQC(Action onReady, Action onNextClick, Action onBackClick, Action onChangeBatClick)
		{
			RB = onChangeBatClick;
			MB = onReady;
			NB = onNextClick;
			OB = onBackClick;
		}

		public void PC(Action onComplete)
		{
			ES.MB.TB().WB();
			// The camera moves in two stages. The second stage starts after 1.4 s, once the 1.3 s
			// first stage has ended, and OC runs only after the second stage is started.
			AB.SB(easeType: iTween.EaseType.easeInOutQuad, time: 1.3f, toX: 75f, toY: 0f, toZ: 0f);
			AB.JB(easeType: iTween.EaseType.easeInOutQuad, position: new Vector3(-22f, 1536f, -500f), time: 1.3f);
			SB.AD();
			NJ.AB(1.4f).BB(() =>
			{
				AB.SB(easeType: iTween.EaseType.easeInOutQuad, time: 1.1f, toX: 40f, toY: 0f, toZ: 0f);
				AB.JB(easeType: iTween.EaseType.easeInOutQuad, position: new Vector3(954f, 331f, -271f), time: 1.1f);
				OC(onComplete);
			});
		}

		/// <summary>
		/// QC, RC, SC and TC each use the rotation and SB list of one setup method: QC matches YC
		/// with MC, RC matches XC with NC, SC matches VC with OC, and TC matches UC with PC. index
		/// selects the target position in that list.
		/// </summary>
		public void QC(int index, Action onComplete)
		{
			ES.MB.TB().WB();
			AB.SB(easeType: iTween.EaseType.easeInOutQuad, time: 1.1f, toX: 75f, toY: 0f, toZ: 0f);
			AB.JB(easeType: iTween.EaseType.easeInOutQuad, position: SB.MC[index].PB, time: 1.1f);
			SB.YC();
			OC(onComplete);
		}

		public void RC(int index, Action onComplete)
		{
			ES.MB.TB().WB();
			// No toZ is passed here, unlike in the other camera moves.
			AB.SB(easeType: iTween.EaseType.easeInOutQuad, time: 1.2f, toX: 80f, toY: 3.597f);
			AB.JB(easeType: iTween.EaseType.easeInOutQuad, position: SB.NC[index].PB, time: 1.2f);
			SB.WC();
			OC(onComplete);
		}

		public void SC(int index, Action onComplete)
		{
			ES.MB.TB().WB();
			AB.SB(easeType: iTween.EaseType.easeInOutQuad, time: 1.3f, toX: 59f, toY: 66f, toZ: 70f);
			AB.JB(easeType: iTween.EaseType.easeInOutQuad, position: SB.OC[index].PB, time: 1.3f);
			SB.XC();
			OC(onComplete);
		}

		public void TC(int index, Action onComplete)
		{
			ES.MB.TB().WB();
			AB.SB(easeType: iTween.EaseType.easeInOutQuad, time: 0.9f, toX: 63f, toY: 292f, toZ: 290f);
			AB.JB(easeType: iTween.EaseType.easeInOutQuad, position: SB.PC[index].PB, time: 0.9f);
			SB.ZC();
			OC(onComplete);
		}

		public void UC(FOC data)
		{
			// ZC must run first, because it creates FB for the title and the SB that is read on
			// the next lines.
			ZC(data);
			AB.XL = LK.KB(new Vector3(63f, 292f, 290f));
			AB.VL = SB.PC[data.YB].PB;
			QB = CC(FB);
			SB.RC(data);
			SLD.DB(data.DC);
		}

		public void VC(FOC data)
		{
			ZC(data);
			AB.XL = LK.KB(new Vector3(59f, 66f, 70f));
			AB.VL = SB.OC[data.YB].PB;
			QB = GC(FB);
			SB.SC(data);
			SLD.DB(data.DC);
		}

		public void WC(FOC data)
		{
			ZC(data);
			QB = EC(FB);
			// No camera pose is set here, so the pose from NC remains.
			SB.TC(data);
			SLD.DB(data.DC);
		}

		public void XC(FOC data)
		{
			ZC(data);
			AB.XL = LK.KB(new Vector3(80f, 3.597f, 0f));
			AB.VL = SB.NC[data.YB].PB;
			QB = FC(FB);
			SB.UC(data);
			SLD.DB(data.DC);
		}

		public void YC(FOC data)
		{
			ZC(data);
			AB.XL = LK.KB(new Vector3(75f, 0f, 0f));
			AB.VL = SB.MC[data.YB].PB;
			QB = HC(FB);
			SB.VC(data);
			SLD.DB(data.DC);
		}

		protected override void UB()
		{
			// Only SB is owned by the derived class. The base class releases everything else.
			UJ.AB(SB);
		}

		private void ZC(FOC data)
		{
			// NC sets GB and CB, so it must run before the panels below read them.
			NC("KnockoutHorizontalView");
			BB = WB(GB, CB, RB);
			HB = YB(GB, CB, data.WB, data.XB);
			PB = AC(CB, NB);
			SB = new VPC(data.EC);
		}
	}
}
