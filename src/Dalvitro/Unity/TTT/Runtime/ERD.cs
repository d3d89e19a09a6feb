/*
 * Drives a lobby screen. KS builds a root named "Lobby", a "vs" label, a menu and an SQD, and
 * parks the player card and the menu on opposite sides of a center anchor. JS then slides both
 * into place and passes OnBack to the back key, while AP and SlideOut move them back out. Every
 * dialog request goes to the SQD that KS creates, so the dialog methods rely on KS having run
 * first. The constructor sets itself as the view's RD, and DR hands the session, root, dialogs and
 * material to the cleanup calls.
 */
using System;
using UnityEngine;
namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ERD : CPE<SPD>, QZ, OZ, QPD, MX, BW, IDisposable
	{
		private readonly FW _backKey;
		private readonly NAB _playerCard;
		private readonly WKF _texts;
		private readonly FRD _session;
		private SQD _dialogs;
		private OD _root;
		private HM _material;
		private QQD _menu;
		private NAB _opponentCard;
		private LL _versusLabel;
		private IG _center;
		public ERD(FRD session, SPD view, WKF texts, FW backKey, NAB playerCard)
			: base(view)
		{
			_session = session;
			_texts = texts;
			_backKey = backKey;
			_playerCard = playerCard;
			view.RD = this;
		}
		public void AP(Action callback = null)
		{
			_backKey.JB();
			// The back key's JB runs first, then _dialogs.DB is chained ahead of SlideOut, so the
			// slide only starts after DB.
			KC.EB(_dialogs.DB).GB(() => SlideOut(callback)).FB((Action)null);
		}
		public void UR()
		{
			EQ();
			_backKey.QB();
			_menu.SAB();
			_menu.RAB();
			KID.KB(_texts.RC.IB, null);
		}
		public void WR(Action callback)
		{
			// Each dialog method below sends its completion through _dialogs.DB, which is given
			// the caller's callback.
			_dialogs.EB(() => _dialogs.DB(callback));
		}
		public void VR(Action callback)
		{
			_dialogs.FB(() => _dialogs.DB(callback));
		}
		public void XR(Action callback)
		{
			DQ();
			_dialogs.GB(() => _dialogs.DB(callback));
		}
		public void YR(Action callback)
		{
			_dialogs.HB(() => _dialogs.DB(callback));
		}
		public void AS(Action callback)
		{
			DQ();
			_dialogs.IB(() => _dialogs.DB(callback));
		}
		public void BS(string text, Action accept, Action decline)
		{
			DQ();
			// Accept does not go through _dialogs.DB: it calls EQ and then accept directly, while
			// decline is routed through DB.
			_dialogs.JB(text, delegate
			{
				EQ();
				accept();
			}, () => _dialogs.DB(decline));
		}
		public void CS(string text, Action callback)
		{
			DQ();
			_dialogs.KB(text, () => _dialogs.DB(callback));
		}
		/// <summary>
		/// Builds the layout with KS and then sets the final angles and positions at once, where JS
		/// tweens them; callback runs synchronously at the end.
		/// </summary>
		public void GQ(Action callback)
		{
			DQ();
			KS();
			_playerCard.SB(-5f);
			_menu.SB(5f);
			// The card goes 152 left of the center X and the menu 220 right of it, each offset
			// passed through NG.BB twice; JS and ShowOpponent use the same targets.
			_playerCard.GM = _center.BB - (float)NG.BB(NG.BB(152f));
			_menu.GM = _center.BB + (float)NG.BB(NG.BB(220f));
			NJ.VB((OD)_versusLabel, 1f, false);
			_playerCard.AO.JB();
			VE.XD();
			callback();
		}
		public void ZR()
		{
			_menu.UAB(_texts.LC.IB);
			_backKey.OB(null);
		}
		public void ES(Action callback)
		{
			_dialogs.LB(() => _dialogs.DB(callback));
		}
		public void FS()
		{
			DQ();
			_menu.TAB();
			_menu.UAB(_texts.JC.IB);
			KID.GB();
		}
		public void GS()
		{
			DQ();
			_menu.TAB();
			_menu.UAB(_texts.KC.IB);
			KID.KB(_texts.GC.IB, null);
		}
		public void HS()
		{
			DQ();
			_menu.TAB();
			_menu.UAB(_texts.MC.IB);
			KID.GB();
		}
		public void IS()
		{
			EQ();
		}
		protected override void JS(Action callback)
		{
			DQ();
			_playerCard.AO.JB();
			SlideTo(_playerCard, _center.BB - (float)NG.BB(NG.BB(152f)), -5f);
			SlideTo(_menu, _center.BB + (float)NG.BB(NG.BB(220f)), 5f);
			// callback is run from this versus-label tween's completion delegate, after VE.SD and
			// EQ, and not from either slide.
			NJ.EB((OD)_versusLabel, 1f, 0.3f, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.1f, null, delegate
			{
				VE.SD();
				EQ();
				callback();
			});
			_backKey.PB(OnBack);
			TR.MB.KB().WB(0.1f);
		}
		protected override void DR()
		{
			IJ.AB(_session);
			IJ.AB(_root);
			IJ.AB(_dialogs);
			EM.AB(_material);
			_backKey.MB(VE.UD);
		}
		protected override void KS()
		{
			KID.GB();
			_material = new IM(LQ.LO.BB, LQ.KQ.OO.WD, null).LB();
			_root = new AI("Lobby", null, null, null, null, base.OO + 1f);
			// Center anchor: half of NBG.SB minus 45 horizontally and half of NBG.PB minus 50
			// vertically, with each offset passed through NG.BB or OG.BB twice.
			_center = new IG(NBG.SB / 2f - (float)NG.BB(NG.BB(45f)), NBG.PB / 2f - (float)OG.BB(OG.BB(50f)));
			_versusLabel = BPF.FB(_root, _material.OB, ZQ.EB, _center, null, default(Vector3), 11f, 0f, "vs", default(MM));
			// The card starts at x = -NBG.SB with rotation -90. For example, with NBG.SB at 800 it
			// starts at -800, and JS turns it to -5 on its way to the center.
			_playerCard.CM = new Vector3((float)(-NBG.SB), _center.CB + (float)OG.BB(OG.BB(45f)), 5f);
			_playerCard.LB(0.8f, 0.8f, 1f);
			_playerCard.SB(-90f);
			_playerCard.AO.NB();
			_menu = CreateMenu();
			_dialogs = new SQD(_texts);
		}
		private void SlideOut(Action callback)
		{
			DQ();
			SlideTo(_playerCard, -NBG.SB, 0f);
			// Only the menu slide carries callback, so callback fires when the menu reaches 2 *
			// NBG.SB, not when the card arrives.
			SlideTo(_menu, NBG.SB * 2, 0f, callback);
			ZH.QB((RD)_versusLabel, null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, (float)(-NBG.PB), null, iTween.LoopType.none, null, null);
			TR.MB.ED().WB(0f);
		}
		private void SlideOutCards(Action callback)
		{
			DQ();
			SlideTo(_playerCard, -NBG.SB, 0f);
			SlideTo(_opponentCard, NBG.SB * 2, 0f, callback);
			ZH.QB((RD)_versusLabel, null, iTween.EaseType.easeInQuad, null, null, 0.3f, null, (float)(-NBG.PB), null, iTween.LoopType.none, PlaySlideSound, null);
		}
		private QQD CreateMenu()
		{
			// The menu starts at x = 2 * NBG.SB, at the card's height and rotated 90, mirroring
			// the card on the other side.
			QQD result = QQD.XR(VE.VD, VE.WD, VE.TD, _texts, new IG((float)(NBG.SB * 2), _center.CB + (float)OG.BB(OG.BB(45f))), _root);
			result.LB(0.8f, 0.8f, 1f);
			result.SB(90f);
			return result;
		}
		private NAB CreateCard(DAC style, IG position, EAC card, float rotation)
		{
			// The card name comes from the "{0} Card " format filled with card.LB, and it is
			// passed to PNF.XR.
			string text = XJ.BB("{0} Card ", card.LB);
			NAB result = PNF.XR(card, text, position, _root, 5f, style);
			result.LB(0.8f, 0.8f, 1f);
			result.SB(rotation);
			return result;
		}
		private void ShowOpponent(Action callback)
		{
			_dialogs.DB(_dialogs.Dispose);
			_playerCard.AO.JB();
			// The opponent card takes the menu's slot at center + 220 with angle 5, and
			// OnOpponentShown runs when it arrives.
			SlideTo(_opponentCard, _center.BB + (float)NG.BB(NG.BB(220f)), 5f, OnOpponentShown);
			TR.MB.GE().WB(0.1f);
			// callback hangs off this menu tween, not off the opponent slide.
			NJ.EB((OD)_menu, 0.3f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, 0.4f, null, callback);
		}
		private void OnOpponentShown()
		{
			_opponentCard.AO.KB();
		}
		private void OnBack()
		{
			DQ();
			VE.UD();
		}
		private static void PlaySlideSound()
		{
			TR.MB.ED().WB(0f);
		}
		private static void SlideTo(RD target, float x, float angle, Action callback = null)
		{
			// The rotation and the move both use easeOutQuad and 0.4, but only the move receives
			// callback.
			NJ.SB((OD)target, null, iTween.EaseType.easeOutQuad, null, iTween.LoopType.none, 0.4f, null, null, null, angle, null);
			ZH.QB(target, null, iTween.EaseType.easeOutQuad, true, null, 0.4f, x, null, null, iTween.LoopType.none, callback, null);
		}
	}
}
