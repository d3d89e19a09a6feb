/*
 * Builds an offer dialog: a root node at the given depth, a panel with a close button, an icon, a
 * title, a body and a WDC offer. SB shows it by adding the cancel command, registering Close with
 * the back handlers, moving the panel and calling offer_.KB. QB and RB run different panel tweens
 * and then Dispose, which removes Close from the back handlers and releases the icon, root and
 * offer. Close is reached from the close button or a back handler. It removes itself and runs the
 * collected cancel commands. RZE is an attribute with no members.
 */
using System;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class QZE : DCB, CCB, IDisposable
	{
		private readonly UBB backHandlers_;

		private readonly OD root_;

		private readonly HM icon_;

		private readonly CHC panel_;

		/// <summary>
		/// Starts as an empty lambda, so Close can invoke it even if SB never ran. Because SB uses
		/// +=, calling SB twice makes Close run both cancel commands.
		/// </summary>
		private Action cancelCommand_ = () => { };

		private WDC offer_;

		public QZE
			(
			float depth,
			int offerId,
			QUF texts,
			ushort quantity,
			UBB backHandlers,
			KJ uri = null)
		{
			this.backHandlers_ = backHandlers;

			root_ = new AI
				(
				"SkinPointOfSaleOfferDialog",
				null,
				EG.CB(new EG(0f, 0f)),
				null,
				null,
				depth);

			// The panel starts at y -VHG.PB. SB moves it by a converted 140, and QB moves it by
			// VHG.PB.
			panel_ = JVF.LB(root_, 0.35f, false, 18, 11, 0f, new IG((float)NG.BB(NG.BB(160f)), (float)(-VHG.PB)), "Vertical Red Black Panel");
			CHC panel = panel_;
			Material material = this.panel_.YR;
			IG localOffset = MG.CB(new MG(593f, -23f));
			JVF.CB(panel, material, new Action(this.Close), MM.Center, null, null, 2f, localOffset, "CloseButton");
			// The icon must exist before CreateIcon, which reads icon_.OB.
			icon_ = new IM(CFF.DB.EB.CB, CFF.DB.FB.GB.BB, null).LB();
			this.CreateTitle(texts.FB.IB);
			this.CreateBody(texts.EB.IB);
			this.CreateIcon();
			// offer_ is null until this call, and SB calls offer_.KB.
			this.CreateOffer(offerId, quantity, uri);
		} // end of ctor()

		public void QB()
		{
			ZC.WC.HB();
			CHC panel = panel_;
			float duration = 0.4f;
			float distance = (float)VHG.PB;
			// Dispose is the tween's completion action, so resources are released only after the
			// 0.4 animation ends.
			ZH.QB((RD)panel, null, iTween.EaseType.linear, true, null, duration, null, distance, null, iTween.LoopType.none, new Action(Dispose), null);
			TR.MB.FD().WB(0f);
		}

		public void Dispose()
		{
			// Close is added with DB and removed with CB and BB, each time through a new delegate.
			// This works because C# delegates compare equal when their target and method match.
			backHandlers_.BB(new Action(this.Close));
			((DM<HM>)icon_).MB();
			IJ.AB((IDisposable)root_);
			IJ.AB((IDisposable)offer_);
		}

		public void RB()
		{
			ZC.WC.HB();
			CHC panel = panel_;
			float duration = 0.2f;
			// Runs NJ.EB on the panel with 0 and a 0.2 duration, half of QB's, and also disposes
			// when it completes.
			NJ.EB((OD)panel, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, new Action(Dispose));
		}

		public void SB(Action closeCommand, Action cancelCommand)
		{
			ZC.WC.HB();
			this.cancelCommand_ += cancelCommand;
			backHandlers_.DB(new Action(this.Close));
			CHC panel = panel_;
			float duration = 0.4f;
			float distance = OG.BB(OG.BB(140f));
			// On completion this runs ZC.WC.IB, not Dispose, so the dialog stays alive after
			// showing.
			ZH.QB((RD)panel, null, iTween.EaseType.linear, true, null, duration, null, distance, null, iTween.LoopType.none, new Action(ZC.WC.IB), null);
			TR.MB.VD().WB(0f);
			offer_.KB();
		}

		private void CreateOffer(int offerId, ushort quantity, KJ uri)
		{
			// A null uri falls back to WTC.GB.
			offer_ = new WDC(offerId, (OD)panel_, MG.CB(new MG(110f, 178f)), UH.CB(new UH(210f, 240f)), null, quantity, uri ?? WTC.GB);
		}

		private void CreateBody(string bodyText)
		{
			YHC.XR("Body", bodyText, null, LQ.JN.BB, NG.BB(NG.BB(30f)), (OD)panel_, MG.CB(new MG(422f, 214f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(407f)), null, GHC.LowerCenter, XHC.Center, ZHC.None, null, null, null, null, null, null, 0.8f, 0.8f, null, null, false);
		}

		private void CreateIcon()
		{
			CHC panel = panel_;
			string name = "Icon";
			IG localOffset = MG.CB(new MG(421f, -50f));
			JVF.FB(panel, icon_.OB, MUE.EB, localOffset, null, default(Vector3), 2f, 1f, name, MM.TopLeft);
		}

		private void CreateTitle(string titleText)
		{
			YHC.XR("Title", titleText, null, LQ.JN.DB, NG.BB(NG.BB(40f)), (OD)panel_, MG.CB(new MG(422f, 110f)), null, 2f + YHC.JU(0.1f), null, null, null, NG.BB(NG.BB(390f)), null, GHC.LowerCenter, XHC.Center, ZHC.Outline, null, null, null, NG.BB(NG.BB(4f)), null, null, null, null, null, null, false);
		}

		private void Close()
		{
			ZC.WC.HB();
			backHandlers_.CB(new Action(this.Close));
			cancelCommand_.Invoke();
		}
	} // end of QZE

	/// <summary>
	/// Has no data, so only its presence on a member can be checked.
	/// </summary>
	public sealed class RZE : Attribute
	{
		public RZE() { }
	} // end of RZE
} // end of namespace Dalvitro.Unity.TTT.Runtime
