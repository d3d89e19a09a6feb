/*
 * Builds and animates several popup and selection UI pieces, and supplies an abstract base for
 * handlers bound to a shared context. TYE and AZE each build their object hierarchy in KS, animate
 * in through JS and out through a close path, and release materials and objects in DR. In each
 * close path the caller's callback runs only after the hide tween completes. FZE commits a
 * selected GMF state straight away, or sends it through a confirmation dialog when its MB is zero.
 * HZE keeps one selectable circle's sticker and outline graphics in step with a GMF state or a
 * bare id.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class TYE : 
		CPE<FNF>,
		JX,
		BW,
		IDisposable
	{
		/// <summary>
		/// When true, OnHidden disposes the popup before invoking onClosed, so that callback runs
		/// against an already disposed instance.
		/// </summary>
		private readonly bool disposeOnClose;

		/// <summary>
		/// Shown as "+" followed by the amount in BoostText, for example 3 is shown as "+3".
		/// </summary>
		private readonly int boostAmount;

		private readonly Action onClosed;

		private readonly GDF texts;

		private OD root;

		private HM material;

		private XID.UID fade;

		private HAC panel;

		/// <summary>
		/// The constructor supplies a fresh FNF as the model and passes OnContinue to ZCB, the same
		/// handler the Continue button uses.
		/// </summary>
		public TYE(int amount, Action closed, GDF localTexts, bool disposeWhenClosed = true) : base(new FNF())
		{
			boostAmount = amount;
			onClosed = closed;
			texts = localTexts;
			disposeOnClose = disposeWhenClosed;
			this.ZCB(OnContinue);
		}

		/// <summary>
		/// DQ runs before the fade and the panel tween start, and EQ runs first in the tween's
		/// completion callback. onShown is therefore called only after the 0.4 second ease-out has
		/// finished.
		/// </summary>
		protected override void JS(Action onShown)
		{
			DQ();
			fade = XID.AB(0f, 0.4f, 0.85f, null, 20f, null, null);
			ZH.QB(panel, null, global::iTween.EaseType.easeOutQuad, null, null, 0.4f, null, GG.BB(GG.BB(120f)), null, global::iTween.LoopType.none, delegate
			{
				EQ();
				onShown();
			}, null);
			TR.MB.ZC().WB(0f);
		}

		/// <summary>
		/// Undoes what KS and JS allocate: it releases the material and disposes root, panel and
		/// fade.
		/// </summary>
		protected override void DR()
		{
			EM.AB((DM<HM>)material);
			IJ.AB((IDisposable)root);
			IJ.AB((IDisposable)panel);
			IJ.AB((IDisposable)fade);
		}

		/// <summary>
		/// The order matters. root must exist before CreatePanel, which parents the panel under it,
		/// and panel must be assigned before the Create calls that parent their graphics and texts
		/// to it. The panel's MM is then set to minus NBG.PB, and Close later tweens root using
		/// plus NBG.PB.
		/// </summary>
		protected override void KS()
		{
			root = new AI("RandomBoostGiveaway", null, new IG(0f, 0f), null, null, 0f)
			{
				NM = 21f
			};
			material = new IM(LQ.LO.AB, LQ.KQ.TB, null).LB();
			panel = CreatePanel();
			CreateGraphic();
			CreateTitle();
			CreateBody();
			CreateBoostGraphic();
			CreateContinueButton();
			((QD)panel).MM = (float)(-NBG.PB);
		}

		/// <summary>
		/// XCB is the counterpart of the constructor's ZCB call and runs before anything else. The
		/// fade goes to 0 over 0.4 seconds while root tweens out, and onHidden fires only after EQ
		/// in the tween's completion callback.
		/// </summary>
		private void Close(Action onHidden)
		{
			this.XCB();
			DQ();
			fade.CB(0f, 0.4f);
			TR.MB.ED().WB(0f);
			NJ.JB(root, null, global::iTween.EaseType.easeInQuad, null, null, null, 0.4f, null, (float)NBG.PB, null, null, global::iTween.LoopType.none, delegate
			{
				EQ();
				onHidden();
			}, null);
		}

		private void CreateBoostGraphic()
		{
			string name = "BoostGraphic";
			LL.XR(material.OB, BR.AB, null, name, MG.CB(new MG(600f, 146f)), null, 5f, panel);
			// The text's depth is 5 plus DBC.JU(0.1), just above the 5 used for the boost graphic,
			// so the amount draws over it.
			DBC.XR("BoostText", "+" + boostAmount, null, LQ.JN.DB, NG.BB(NG.BB(46f)), panel, MG.CB(new MG(642f, 220f)), null, 5f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(90f)), null, (LAC)6, (CBC)0, (EBC)5, null, null, null, NG.BB(NG.BB(4.6f)));
		}

		private void CreateContinueButton()
		{
			string name = "Continue";
			ZH.JB(DBC.XR(name, texts.BB.IB, CAC.PB, null, NG.BB(NG.BB(72f)), panel, MG.CB(new MG(472f, 318f)), null, 5f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(462f)), null, (LAC)7, (CBC)1, (EBC)5, 16f, null, null, NG.BB(NG.BB(4.32f))), OnContinue);
		}

		private HAC CreatePanel()
		{
			string name = "Panel";
			return HAC.CT(EG.CB(new EG(106f, 76f)), 21, 12, root, name, 1f);
		}

		private void CreateGraphic()
		{
			string name = "Graphic";
			LL.XR(material.OB, BR.BB, null, name, MG.CB(new MG(8f, 12f)), null, 5f, panel);
		}

		private void CreateBody()
		{
			string name = "Body";
			DBC.XR(name, texts.AB.IB, null, LQ.JN.BB, NG.BB(NG.BB(24f)), panel, MG.CB(new MG(245f, 125f)), null, 5f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(350f)), null, (LAC)18, (CBC)0, (EBC)0, null, null, null, null, null, null, 0.9f, 0.85f);
		}

		private void CreateTitle()
		{
			string name = "Title";
			string title = texts.CB.IB;
			DBC.XR(name, title, CAC.QB, null, NG.BB(NG.BB(72f)), panel, MG.CB(new MG(320f, 28f)), null, 5f + DBC.JU(0.1f), null, null, null, null, null, (LAC)15, null, null, 16f, null, null, NG.BB(NG.BB(4.32f)));
		}

		private void OnContinue()
		{
			Close(OnHidden);
		}

		/// <summary>
		/// Disposal happens before onClosed, so a caller reusing the popup has to construct it with
		/// disposeWhenClosed set to false.
		/// </summary>
		private void OnHidden()
		{
			if (disposeOnClose)
			{
				Dispose();
			}
			onClosed();
		}
	}

	public sealed class AZE : 
		CPE<WCF>,
		DW,
		VYE,
		MX,
		BW,
		IDisposable
	{
		private readonly FW overlay;

		/// <summary>
		/// Selects the picture layout in CreatePicture and is also passed to events.MB to fill the
		/// paragraph text.
		/// </summary>
		private readonly int stickerIndex;

		private readonly EDF texts;

		private readonly MXE events;

		private readonly EXE settings;

		private XID.UID fade;

		private AI root;

		private HM baseMaterial;

		private HM panelMaterial;

		private HM pictureMaterial;

		private HM outlineMaterial;

		/// <summary>
		/// OnClose is registered both with the background through PB and through ZCB. model.RD is
		/// set to this popup, so the model refers back to its view.
		/// </summary>
		public AZE(int index, FW background, WCF model, EDF localTexts, MXE eventData, EXE pictureSettings) : base(model)
		{
			stickerIndex = index;
			overlay = background;
			texts = localTexts;
			events = eventData;
			settings = pictureSettings;
			background.PB(OnClose);
			this.ZCB(OnClose);
			model.RD = this;
		}

		/// <summary>
		/// The index picks a frame style. Indices 18, 20 and 25 also tilt the lock, by -2, -2 and
		/// -4 respectively. Any index outside the listed cases returns right after the "Picture"
		/// object is created and parented, with its children untouched and no outline added.
		/// </summary>
		private static void CreatePicture(OD parent, int index, HM stickerMaterial, HM frameMaterial, EXE pictureSettings)
		{
			OD picture = LQ.CO.VN.TN.BB.BB(null, null, null, null, "Picture", null, null, false);
			picture.BM = parent;
			int lockRotation = 0;
			FrameStyle style;
			switch (index)
			{
			case 0:
			case 4:
			case 9:
			case 13:
			case 22:
				style = FrameStyle.Large;
				break;
			case 2:
			case 7:
			case 11:
			case 16:
				style = FrameStyle.Small;
				break;
			case 18:
				lockRotation = -2;
				style = FrameStyle.Large;
				break;
			case 20:
				lockRotation = -2;
				style = FrameStyle.Small;
				break;
			case 25:
				lockRotation = -4;
				style = FrameStyle.Small;
				break;
			default:
				return;
			}
			Vector3 stickerPosition;
			Vector3 lockPosition;
			// The Small style scales the picture to 0.92 and uses its own anchor of 120 by 255
			// against 111 by 234. In both styles the lock sits one unit in front of the sticker,
			// at depth 6 against 5.
			if (style == FrameStyle.Small)
			{
				picture.FM = new Vector3(0.92f, 0.92f, 1f);
				stickerPosition = new Vector3((float)NG.BB(NG.BB(120f)), (float)OG.BB(OG.BB(255f)), 5f);
				lockPosition = new Vector3((float)NG.BB(NG.BB(120f)), (float)OG.BB(OG.BB(255f)), 6f);
			}
			else
			{
				stickerPosition = new Vector3((float)NG.BB(NG.BB(111f)), (float)OG.BB(OG.BB(234f)), 5f);
				lockPosition = new Vector3((float)NG.BB(NG.BB(111f)), (float)OG.BB(OG.BB(234f)), 6f);
			}
			// The index is padded to three digits, so index 7 gives the names "lock_007" and
			// "sticker_007". Only children with these two names stay active.
			string lockName = XJ.BB("lock_{0}", index.ToString("D3"));
			string stickerName = XJ.BB("sticker_{0}", index.ToString("D3"));
			PJ.AB(((ND)picture).TL.GetComponentsInChildren<Transform>(), delegate(Transform child)
			{
				// Skips the picture's own object so that deactivating unmatched children cannot
				// switch off the root.
				if ((UnityEngine.Object)child.gameObject == (UnityEngine.Object)((ND)picture).TL)
				{
					return;
				}
				if (child.gameObject.name != lockName && child.gameObject.name != stickerName)
				{
					child.gameObject.SetActive(false);
					return;
				}
				child.gameObject.layer = KJ.EB(OL.FB);
				child.localPosition = (child.gameObject.name == lockName) ? lockPosition : stickerPosition;
				// Only the lock receives lockRotation on x. The sticker always uses 0 there.
				child.rotation = ZJ.KB(new Vector3((child.gameObject.name == lockName) ? lockRotation : 0, 90f, 180f));
				child.localScale = new Vector3(0f, (float)NG.BB(NG.BB(300f)), (float)OG.BB(OG.BB(300f)));
				child.gameObject.GetComponent<Renderer>().material = stickerMaterial.OB;
			});
			// Both the outline offset and the DOE variant follow the frame style chosen above.
			MG outlineSize = (style == FrameStyle.Small) ? new MG(26f, 150f) : new MG(28f, 153f);
			BPF.FB(parent, frameMaterial.OB, (style == FrameStyle.Large) ? DOE.AB : DOE.BB, MG.CB(outlineSize), null, default(Vector3), 6f, 1f, "Outline");
		}

		/// <summary>
		/// XCB and overlay.JB run first, then DQ. The root tween and fade.CB(0.3, 0.4) start
		/// together, and onHidden runs after EQ once the tween completes.
		/// </summary>
		public void AP(Action onHidden)
		{
			this.XCB();
			overlay.JB();
			DQ();
			ZH.QB(root, null, global::iTween.EaseType.easeInQuad, null, null, 0.4f, (float)(-NBG.SB), null, null, global::iTween.LoopType.none, delegate
			{
				EQ();
				onHidden();
			}, null);
			fade.CB(0.3f, 0.4f);
			TR.MB.ED().WB(0f);
		}

		/// <summary>
		/// UpdateLayout is applied again before the tween so root starts from its layout position.
		/// The fade is created after the show tween has been started.
		/// </summary>
		protected override void JS(Action onShown)
		{
			KID.DB(string.Empty);
			DQ();
			UpdateLayout();
			overlay.NB(0.35f, 0.35f, 0.3f, 0f);
			ZH.QB(root, null, global::iTween.EaseType.easeInOutQuad, null, null, 0.5f, null, GG.BB(GG.BB(60f)), null, global::iTween.LoopType.none, delegate
			{
				EQ();
				onShown();
			}, null);
			fade = XID.AB(0f, 0.4f, 0.8f, null, 0f, null, null);
			VE.QG();
			TR.MB.FD().WB(0f);
		}

		/// <summary>
		/// Releases all four materials, including the panelMaterial created inside CreatePanel.
		/// When an overlay exists, OnClose is handed to overlay.MB, matching the constructor's PB
		/// call.
		/// </summary>
		protected override void DR()
		{
			EM.AB((DM<HM>)pictureMaterial);
			EM.AB((DM<HM>)outlineMaterial);
			EM.AB((DM<HM>)baseMaterial);
			EM.AB((DM<HM>)panelMaterial);
			IJ.AB((IDisposable)root);
			if (overlay != null)
			{
				overlay.MB(OnClose);
			}
		}

		/// <summary>
		/// The picture and outline materials are created before CreatePicture because it takes them
		/// as arguments. panelMaterial is created later, inside CreatePanel.
		/// </summary>
		protected override void KS()
		{
			root = new AI("EventDetails", null, null, null, null, 0f)
			{
				DN = 1f
			};
			baseMaterial = new IM(LQ.LO.BB, LQ.KQ.OO.OD, null).LB();
			pictureMaterial = new IM(LQ.LO.JB, LQ.KQ.RP.OP.PB, null).LB();
			outlineMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.ED, null).LB();
			CreatePicture(root, stickerIndex, pictureMaterial, outlineMaterial, settings);
			CreatePanel();
			CreateTitle();
			CreateTexts();
			UpdateLayout();
		}

		private void CreateTitle()
		{
			string name = "EventTypeTitle";
			DBC.XR(name, texts.AB.IB, CAC.QB, null, NG.BB(NG.BB(132f)), root, MG.CB(new MG(440f, 70f)), null, 3f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(450f)), null, (LAC)7, (CBC)1, (EBC)5, 13f, null, null, NG.BB(NG.BB(5.28f)), null, 0.984f);
		}

		private void CreatePanel()
		{
			panelMaterial = new IM(LQ.LO.JO.MB, null).LB();
			panelMaterial.OB.SetTexture("_MainTex", LQ.KQ.OO.MO.AB);
			panelMaterial.OB.SetTexture("_SubTex", LQ.KQ.OO.MO.DB);
			panelMaterial.RB("_XVert", 0.35f);
			string name = "Panel";
			HAC.XR(MG.CB(new MG(0f, 74f)), 19, 10, panelMaterial.OB, name, root, 0f, null);
		}

		private void CreateTexts()
		{
			// The paragraph is texts.BB.IB formatted by XJ.BB with events.MB(stickerIndex) as its
			// argument.
			DBC.XR("Paragraph", XJ.BB(texts.BB.IB, events.MB(stickerIndex)), null, LQ.JN.BB, NG.BB(NG.BB(30f)), root, MG.CB(new MG(438f, 215f)), null, 4f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(360f)), null, (LAC)7, (CBC)1, (EBC)0, null, null, null, null, null, null, 0.9f);
			string name = "continue";
			ZH.JB(DBC.XR(name, texts.CB.IB, CAC.PB, null, NG.BB(NG.BB(72f)), root, MG.CB(new MG(439f, 365f)), null, 4f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(446f)), null, (LAC)1, (CBC)1, (EBC)5, 16f, null, null, NG.BB(NG.BB(4.32f))), OnClose);
		}

		/// <summary>
		/// Does not hide the popup itself. It only calls DQ and then VE.CF.
		/// </summary>
		private void OnClose()
		{
			DQ();
			VE.CF();
		}

		/// <summary>
		/// Called from KS and again from JS, each time writing the same fixed LM and MM offsets
		/// onto root.
		/// </summary>
		private void UpdateLayout()
		{
			((QD)root).LM = (float)FG.BB(FG.BB(142f));
			((QD)root).MM = 0f - (float)GG.BB(GG.BB(600f));
		}

		private enum FrameStyle
		{
			Large = 0,
			Small = 1
		}
	}

	public sealed class FZE : DZE
	{
		private readonly WX target;

		private readonly KV confirmation;

		/// <summary>
		/// Set to true by RequestConfirmation and cleared in the request's final callback. While it
		/// is true, OnInput calls UB on each ZR input.
		/// </summary>
		private bool isConfirming;

		/// <summary>
		/// dialog.IB is called once at construction, and OnInput is subscribed for ZR inputs.
		/// </summary>
		public FZE(WX view, KV dialog, Action onDone) : base(onDone)
		{
			target = view;
			confirmation = dialog;
			dialog.IB();
			ZC.YC.WC<ZR>(OnInput, (RC)AB);
		}

		/// <summary>
		/// SC(state) always runs first. When OB is set, the current BB is passed to SC again. A
		/// zero MB routes to confirmation. Any other state commits at once: PC, store as BB, then
		/// push its IB to target.SB.
		/// </summary>
		public override void HB(GMF state)
		{
			IB.SC(state);
			if (state.OB)
			{
				IB.SC(this.BB);
			}
			else if (state.MB == (VBB.UBB)0)
			{
				RequestConfirmation(state);
			}
			else
			{
				IB.PC();
				this.BB = state;
				target.SB = this.BB.IB;
			}
		}

		private void OnInput(ZR input)
		{
			if (isConfirming)
			{
				input.UB();
			}
		}

		/// <summary>
		/// The captured flag applied records whether the dialog's commit callback ran. That
		/// callback commits the state the same way as HB's direct branch, and RestoreState
		/// reapplies the previous BB. The last callback always clears isConfirming and calls QC,
		/// and calls RC(state) only when the commit happened.
		/// </summary>
		private void RequestConfirmation(GMF state)
		{
			isConfirming = true;
			IB.NC();
			bool applied = false;
			KY request = new KY(state.NB, state.LB, state.GB, () => IB.MC(state), () => IB.OC(state), delegate
			{
				applied = true;
				this.BB = state;
				target.SB = this.BB.IB;
			}, RestoreState, delegate
			{
				isConfirming = false;
				IB.QC();
				if (applied)
				{
					IB.RC(state);
				}
			});
			confirmation.GB(request);
		}

		private void RestoreState()
		{
			IB.SC(this.BB);
		}
	}

	public sealed class HZE : IDisposable
	{
		/// <summary>
		/// The state currently drawn. KB(ushort) changes GB but leaves this field as it is.
		/// </summary>
		private GMF AB;

		private readonly Action<GMF> BB;

		private readonly LL CB;

		private readonly LL DB;

		private ITB EB;

		public ushort GB { get; set; }

		/// <summary>
		/// The circle is named "GameCircle" plus the state's IB, with the sticker at depth 1 and
		/// the outline at depth 2. This click handler passes the constructor's state, whereas the
		/// handler added in KB(GMF) reads AB at click time.
		/// </summary>
		public HZE(OD parent, HM material, GMF state, MG position, Action<GMF> onSelected)
		{
			AB = state;
			BB = onSelected;
			OD circle = new AI("GameCircle" + state.IB, null, MG.CB(position), parent, null, 5f);
			CB = LL.XR(material.OB, state.HB, null, "Sticker", MG.CB(new MG(4f, 4f)), null, 1f, circle, state.FB);
			DB = LL.XR(material.OB, state.PB(), null, "Outline", null, null, 2f, circle);
			ZH.JB(CB, () => onSelected(state));
			GB = state.IB;
		}

		/// <summary>
		/// Disposes only EB, which exists only after IB has been called.
		/// </summary>
		public void Dispose()
		{
			IJ.AB((IDisposable)EB);
		}

		public void HB()
		{
			ZH.SB(CB);
			NJ.VB(CB, 0f, false);
			NJ.VB(DB, 0f, false);
		}

		/// <summary>
		/// Each call creates a new ITB on the sticker and passes its KB() result to OJ.AB. Dispose
		/// handles the most recent one.
		/// </summary>
		public void IB()
		{
			EB = new ITB(CB, 1, 0.35f, 1f, 0.6f, 1f);
			OJ.AB(EB.KB());
		}

		/// <summary>
		/// Redraws the sticker and outline from AB without changing the outline's VB value.
		/// </summary>
		public void JB()
		{
			CB.HS = AB.HB;
			NJ.VB(CB, AB.FB, false);
			DB.HS = AB.PB();
			TR.MB.LD().WB(0f);
		}

		public void KB(GMF state)
		{
			GB = state.IB;
			AB = state;
			CB.HS = AB.HB;
			NJ.VB(CB, AB.FB, false);
			DB.HS = AB.PB();
			NJ.VB(DB, 1f, false);
			ZH.JB(CB, delegate
			{
				BB(AB);
			});
		}

		/// <summary>
		/// Switches to an id-only look: the outline uses EOE.BB and the sticker gets VB 0. AB is
		/// kept, so a later JB redraws the old state's graphics.
		/// </summary>
		public void KB(ushort id)
		{
			GB = id;
			DB.HS = EOE.BB;
			NJ.VB(CB, 0f, false);
			NJ.VB(DB, 1f, false);
		}
	}

	public abstract class XAF : WAF
	{
		protected readonly GY AB;

		private readonly UBF source;

		protected readonly OCB CB;

		protected readonly GBB DB;

		protected readonly TBF EB;

		protected readonly HY FB;

		/// <summary>
		/// Read from source on every access rather than cached in the constructor.
		/// </summary>
		protected NCF QB => source.LB;

		/// <summary>
		/// DB and CB both come from context.KB, with CB being its OB member.
		/// </summary>
		protected XAF(TBF owner, UBF context)
		{
			EB = owner;
			source = context;
			GBB kB = context.KB;
			DB = kB;
			CB = context.KB.OB;
			AB = context.QB;
			FB = context.RB;
		}

		/// <summary>
		/// JB and KB are public entry points that forward to the protected OB and PB hooks, which
		/// do nothing unless overridden.
		/// </summary>
		public void JB()
		{
			OB();
		}

		public void KB()
		{
			PB();
		}

		public virtual void NB()
		{
		}

		public virtual void LB()
		{
		}

		public void MB()
		{
		}

		protected virtual void OB()
		{
		}

		protected virtual void PB()
		{
		}

		/// <summary>
		/// Null messages are dropped. Any other message is passed to ZC.YC.OC.
		/// </summary>
		protected void RB<A>(A message) where A : class, AD
		{
			if (message != null)
			{
				ZC.YC.OC(message);
			}
		}

		/// <summary>
		/// Commands are sent through the cached CB. The overload below also passes an onDone
		/// callback.
		/// </summary>
		protected void SB<A>(A command) where A : GXF
		{
			CB.OC(command);
		}

		protected void SB<A>(A command, Action onDone) where A : GXF
		{
			CB.OC(command, onDone);
		}
	}
}
