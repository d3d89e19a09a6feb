/*
 * Shows an achievement panel with event and mascot graphics, three medals with texts and two text
 * lines, over a pressable overlay. KS builds everything. JS creates the fade and tweens the panel
 * in, calling onOpened only when that tween completes. Closing goes through CloseAndDispose, which
 * calls the supplied action first and then AP with base.Dispose, so disposal waits for the closing
 * tween to end. DR frees the four materials, the root and the fade.
 */
using Dalvitro.Unity.TTT.DTO;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime;

public sealed class GRE : CPE<FNF>, QW, BW, System.IDisposable, PW
{
	/// <summary>
	/// Invoked before the closing animation starts, not after it.
	/// </summary>
	private readonly System.Action _closeAction;

	private readonly NXE _gifInfo;

	private readonly HRE _achievement;

	private PID _overlay;

	private HM _eventMaterial;

	/// <summary>
	/// Stays null until JS creates it, which is why AP calls it through ?.
	/// </summary>
	private XID.WID _fade;

	private AI _root;

	private HAC _panel;

	private HM _secondaryMaterial;

	private HM _medalMaterial;

	private HM _mascotMaterial;

	public GRE(HRE myAchievements, System.Action closeAction, NXE gifDto)
		: base(new FNF())
	{
		_achievement = myAchievements;
		_closeAction = closeAction;
		_gifInfo = gifDto;
		this.ZCB(CloseAndDispose);
	}

	private static PID CreateOverlay(OD parent, System.Action onPressed)
	{
		return PID.OX(onPressed, GG.BB(GG.BB(40f)), null, parent, 3f);
	}

	private static HAC CreatePanel(OD parent)
	{
		return HAC.CT(MG.CB(new MG(88f, 0f)), 22, 15, parent, "Panel", 1f);
	}

	/// <summary>
	/// lines must hold at least two entries, each supplying its text (CB) and vertical position
	/// (DB). Fewer than two throws IndexOutOfRangeException.
	/// </summary>
	private static void CreateTexts(OD parent, string title, string eventTitle, string mascotText, IRE[] lines)
	{
		DBC.XR("Title", title, CAC.QB, null, NG.BB(NG.BB(102f)), parent, MG.CB(new MG(15f, -17f)), null, 5f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(775f)), null, LAC.GB, default(CBC), EBC.FB, 10.045455f, null, null, NG.BB(NG.BB(4.08f)));
		DBC.XR("Event Title", eventTitle, null, LQ.JN.DB, NG.BB(NG.BB(46f)), parent, MG.CB(new MG(328f, 107f)), null, 5f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(430f)), null, default(LAC), default(CBC), EBC.FB, null, null, null, NG.BB(NG.BB(4.6f)));
		DBC.XR("Text_1", lines[0].CB, null, LQ.JN.BB, NG.BB(NG.BB(24f)), parent, MG.CB(new MG(330f, lines[0].DB)), null, 5f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(430f)), null, LAC.SB, default(CBC), default(EBC), null, null, null, null, null, null, 0.85f);
		DBC.XR("Wiff Waff says", mascotText, null, LQ.JN.DB, NG.BB(NG.BB(32f)), parent, MG.CB(new MG(328f, 330f)), null, 5f + DBC.JU(0.1f), null, null, null, NG.BB(NG.BB(280f)), null, default(LAC), default(CBC), EBC.FB, null, null, null, NG.BB(NG.BB(3.2f)));
		DBC.XR("Text_2", lines[1].CB, null, LQ.JN.BB, NG.BB(NG.BB(24f)), parent, MG.CB(new MG(327f, lines[1].DB)), null, 5f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(290f)), null, LAC.SB, default(CBC), default(EBC), null, null, null, null, null, null, 0.85f);
	}

	/// <summary>
	/// DQ runs before the tween and EQ runs in its completion callback, as in JS. So onClosed runs
	/// only once the 0.4 s panel tween ends, while the overlay and fade fade out alongside it.
	/// </summary>
	public void AP(System.Action onClosed = null)
	{
		DQ();
		this.XCB();
		ZH.QB(_panel, null, iTween.EaseType.easeInQuad, null, null, 0.4f, null, (float)NBG.PB, null, iTween.LoopType.none, delegate
		{
			EQ();
			ZF.BB(onClosed);
		});
		_overlay.XQ(0f, 0.4f);
		TR.MB.ED().WB(0f);
		_fade?.CB(0f, 0.4f);
	}

	protected override void JS(System.Action onOpened)
	{
		DQ();
		_fade = XID.BB(0f, 0.4f, 0.8f, OO);
		// The overlay's VQ starts only after the panel tween completes, followed by EQ and
		// onOpened.
		ZH.QB(_panel, 0.1f, iTween.EaseType.easeOutQuad, true, null, 0.5f, null, OG.BB(OG.BB(80f)), null, iTween.LoopType.none, delegate
		{
			_overlay.VQ(0f, 0.4f, true, null);
			EQ();
			onOpened();
		});
		TR.MB.FD().WB(0f);
	}

	protected override void DR()
	{
		EM.AB(_medalMaterial);
		EM.AB(_eventMaterial);
		EM.AB(_secondaryMaterial);
		EM.AB(_mascotMaterial);
		IJ.AB(_root);
		IJ.AB(_fade);
	}

	protected override void KS()
	{
		// The root sits at OO + 1, one unit above the OO handed to the fade in JS.
		_root = new AI("HowToPlayView", null, EG.CB(new EG(0f, 0f)), null, null, OO + 1f);
		_secondaryMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.XD).LB();
		_medalMaterial = new IM(LQ.LO.AB, LQ.KQ.OO.RD).LB();
		_mascotMaterial = new IM(LQ.LO.AB, UYE.DB.FB.PB).LB();
		_panel = CreatePanel(_root);
		// The event graphic's texture is chosen from the achievement's AC through TE.QB.
		_eventMaterial = new IM(LQ.LO.AB, TE.QB(_achievement.AC)).LB();
		BPF.FB(_panel, _eventMaterial.OB, null, MG.CB(new MG(8f, 12f)), null, default(Vector3), 2f, 1f, "Event Graphic", default(MM));
		BPF.FB(_panel, _mascotMaterial.OB, null, MG.CB(new MG(622f, 266f)), null, default(Vector3), 2f, 1f, "Wiff Waff Graphic", default(MM)).GS = 0.9f;
		CreateMedals();
		CreateTexts(_panel, _achievement.GC, _achievement.BC, _gifInfo.AC.IB, _achievement.YB);
		// The overlay closes the view through CloseAndDispose. Right after, the panel is parked at
		// -NBG.PB, mirrored by the NBG.PB passed to AP's tween.
		_overlay = CreateOverlay(_root, CloseAndDispose);
		((QD)_panel).MM = (float)(-NBG.PB);
	}

	private void CreateMedals()
	{
		// RIC derives the column positions and labels from three achievement values. Icons sit at
		// 206 and their texts at 228, each at its own RIC column.
		RIC layout = new RIC(_achievement.XB, _achievement.FC, _achievement.CC);
		LL.XR(_medalMaterial.OB, JOE.AB, null, "BronzeMedal", MG.CB(new MG(layout.KB, 206f)), null, 5f, _panel, 1f, default(MM), 1f);
		LL.XR(_medalMaterial.OB, JOE.CB, null, "SilverMedal", MG.CB(new MG(layout.QB, 206f)), null, 5f, _panel, 1f, default(MM), 1f);
		LL.XR(_medalMaterial.OB, JOE.BB, null, "GoldMedal", MG.CB(new MG(layout.NB, 206f)), null, 5f, _panel, 1f, default(MM), 1f);
		DBC.XR("BronzeText", layout.JB, null, LQ.JN.BB, NG.BB(NG.BB(28f)), _panel, MG.CB(new MG(layout.LB, 228f)), null, 5f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(87.9f)), null, LAC.GB, default(CBC), EBC.FB, null, null, null, null, null, null, null, null, null);
		DBC.XR("SilverText", layout.PB, null, LQ.JN.BB, NG.BB(NG.BB(28f)), _panel, MG.CB(new MG(layout.RB, 228f)), null, 5f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(87.9f)), null, LAC.GB, default(CBC), EBC.FB, null, null, null, null, null, null, null, null, null);
		DBC.XR("GoldText", layout.MB, null, LQ.JN.BB, NG.BB(NG.BB(28f)), _panel, MG.CB(new MG(layout.OB, 228f)), null, 5f + DBC.JU(0.1f), null, Color.white, null, NG.BB(NG.BB(87.9f)), null, LAC.GB, default(CBC), EBC.FB, null, null, null, null, null, null, null, null, null);
	}

	private void CloseAndDispose()
	{
		_closeAction();
		AP(base.Dispose);
	}
}
