/*
 * Shows details for one QQE entry: a sticker picked by the entry's TB index, a panel, an
 * event-type title, a description, and the entry's own content drawn by its MB. KS builds the
 * pieces and sets the root's start position. JS resets that position before each open, tweens the
 * root in, and calls onOpened when the overlay's VQ finishes. AP fades the overlay and hands
 * onClosed to the root's outgoing tween. Pressing the overlay runs TR.MB.HD().WB and VE.LF, not
 * AP.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime;

public sealed class XQE : CPE<TQE>, UQE, MX, CW, BW, System.IDisposable
{
	private enum StickerKind
	{
		Primary,
		Secondary
	}

	private readonly QQE _entry;

	private readonly EXE _eventInfo;

	private AI _root;

	private HM _entryMaterial;

	private HM _stickerMaterial;

	private PID _overlay;

	private HM _outlineMaterial;

	public XQE(TQE model, QQE entry, EXE eventInfo)
		: base(model)
	{
		_entry = entry;
		_eventInfo = eventInfo;
		// Gives the model a reference back to this view through RD.
		model.RD = this;
	}

	private static void CreateSticker(OD parent, int index, HM stickerMaterial, HM outlineMaterial, EXE eventInfo)
	{
		// The picture is parented even for unmatched indexes. Those return before any child is
		// hidden or the outline is added, leaving the picture as created.
		OD picture = LQ.CO.VN.TN.BB.BB(null, null, null, null, "Picture", null, null, false);
		picture.BM = parent;
		Vector3 primaryPosition = new Vector3((float)NG.BB(NG.BB(112f)), (float)OG.BB(OG.BB(230f)), 5f);
		Vector3 secondaryPosition = new Vector3((float)NG.BB(NG.BB(114f)), (float)OG.BB(OG.BB(232f)), 5f);
		StickerKind kind;
		// Only twelve indexes map to a kind: 0, 4, 9, 13, 18 and 22 are Primary; 2, 7, 11, 16, 20
		// and 25 are Secondary.
		switch (index)
		{
		case 0:
		case 4:
		case 9:
		case 13:
		case 18:
		case 22:
			kind = StickerKind.Primary;
			break;
		case 2:
		case 7:
		case 11:
		case 16:
		case 20:
		case 25:
			kind = StickerKind.Secondary;
			break;
		default:
			return;
		}
		// Index 4 becomes sticker_004, since D3 pads to three digits.
		string stickerName = XJ.BB("sticker_{0}", index.ToString("D3"));
		// Secondary stickers use 280 in place of the primary 300 on both scaled axes.
		Vector3 scale = ((kind == StickerKind.Secondary) ? new Vector3(0f, (float)NG.BB(NG.BB(280f)), (float)OG.BB(OG.BB(280f))) : new Vector3(0f, (float)NG.BB(NG.BB(300f)), (float)OG.BB(OG.BB(300f))));
		PJ.AB(((ND)picture).TL.GetComponentsInChildren<Transform>(), delegate(Transform child)
		{
			// GetComponentsInChildren includes the picture's own transform, so it is skipped
			// rather than deactivated.
			if (child.gameObject == (UnityEngine.Object)((ND)picture).TL)
			{
				return;
			}
			// Children not named after the chosen sticker are hidden, leaving only matching ones
			// visible.
			if (child.gameObject.name != stickerName)
			{
				child.gameObject.SetActive(false);
				return;
			}
			child.gameObject.layer = KJ.EB(OL.FB);
			child.localPosition = ((kind == StickerKind.Primary) ? primaryPosition : secondaryPosition);
			child.rotation = ZJ.KB(new Vector3(0f, 90f, 180f));
			child.localScale = scale;
			child.gameObject.GetComponent<Renderer>().material = stickerMaterial.OB;
		});
		BPF.FB(parent, outlineMaterial.OB, (kind == StickerKind.Primary) ? DOE.AB : DOE.BB, MG.CB(new MG(30f, 149f)), null, default(Vector3), 6f, 1f, "Outline", default(MM));
	}

	private static void CreateDescription(OD parent, string text, float value)
	{
		JQE.MB(text, parent);
	}

	private static void CreatePanel(OD parent)
	{
		Material material = new Material(LQ.LO.JO.MB);
		material.SetTexture("_MainTex", LQ.KQ.OO.MO.AB);
		material.SetTexture("_SubTex", LQ.KQ.OO.MO.DB);
		material.SetFloat("_XVert", 0.25f);
		HAC.XR(MG.CB(new MG(0f, 74f)), 24, 10, material, "Panel", parent);
	}

	public void AP(System.Action onClosed)
	{
		_overlay.XQ(0f, 0.4f);
		ZH.QB(_root, null, iTween.EaseType.easeInQuad, null, null, 0.4f, (float)(-NBG.SB), null, null, iTween.LoopType.none, onClosed);
		TR.MB.ED().WB(0f);
	}

	protected override void JS(System.Action onOpened)
	{
		VE.IF();
		// For entries built by DRE, NB comes from the score's FC.
		KID.DB(_entry.NB);
		// Resetting here lets a reopened view tween from the same start offset KS set.
		ApplyStartPosition();
		ZH.QB(_root, null, iTween.EaseType.easeInOutQuad, null, null, 0.5f, null, GG.BB(GG.BB(60f)));
		_overlay.VQ(0.5f, 0.4f, true, onOpened);
		TR.MB.FD().WB(0f);
	}

	protected override void DR()
	{
		VE.JF();
		EM.AB(_stickerMaterial);
		EM.AB(_entryMaterial);
		EM.AB(_outlineMaterial);
		IJ.AB(_root);
		IJ.AB(_overlay);
	}

	protected override void KS()
	{
		_root = new AI("EventDetails", null, null, null, null)
		{
			DN = 1f
		};
		_entryMaterial = new IM(LQ.LO.BB, LQ.KQ.OO.OD).LB();
		_stickerMaterial = new IM(LQ.LO.LB, LQ.KQ.RP.OP.PB).LB();
		_outlineMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.ED).LB();
		CreateSticker(_root, _entry.TB, _stickerMaterial, _outlineMaterial, _eventInfo);
		CreatePanel(_root);
		CreateEventTypeTitle(_root);
		CreateDescription(_root, _entry.PB, _entry.QB);
		_entry.MB.CB(_root, _entryMaterial.OB);
		_overlay = PID.VX(OnOverlayPressed, GG.BB(GG.BB(84f)));
		ApplyStartPosition();
	}

	private void CreateEventTypeTitle(OD parent)
	{
		DBC.XR("EventTypeTitle", _eventInfo.AB.IB, CAC.QB, null, NG.BB(NG.BB(132f)), parent, MG.CB(new MG(218f, 97f)), null, 3f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(645f)), null, default(LAC), default(CBC), EBC.FB, 13f, null, null, NG.BB(NG.BB(5.28f)));
	}

	private void ApplyStartPosition()
	{
		((QD)_root).LM = (float)FG.BB(FG.BB(54f));
		((QD)_root).MM = -(float)GG.BB(GG.BB(600f));
	}

	private void OnOverlayPressed()
	{
		TR.MB.HD().WB(0f);
		VE.LF();
	}
}
