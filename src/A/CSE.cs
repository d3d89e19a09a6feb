/*
 * Builds the contents of a dialog panel: the constructor stores the title, body text, body size,
 * body format and whether the dialog can be closed. AC must run first, because it creates the
 * "Content" container HB under the panel and records the font size and icon and close-button
 * positions. Subclasses then place the title, body, icon and close button into HB through FC, CC,
 * EC and DC. ZB tears the content down by running VB, then releasing HB and calling the caller's
 * callback.
 */
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
	public abstract class CSE : System.IDisposable
	{
		protected readonly string AB;
		protected readonly YD BB;
		protected readonly float CB;
		private readonly bool closable;
		protected readonly string EB;
		private QG closeButtonPosition;
		private QG iconPosition;
		protected KI HB;
		private EZB panel;
		private int fontSize;
		protected CSE(string title, string body, float bodySize, YD bodyFormat, bool closable)
		{
			EB = title;
			AB = body;
			CB = bodySize;
			BB = bodyFormat;
			this.closable = closable;
		}

		public virtual void RB()
		{
		}

		public void YB()
		{
			UB();
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// VB runs first, so a subclass can finish its own exit step before HB is released; if an
		/// override of VB never invokes its callback, HB is never released and onComplete never
		/// fires.
		/// </summary>
		public void ZB(System.Action onComplete)
		{
			VB(
				() =>
				{
					UJ.AB(this.HB);
					onComplete();
				});
		}

		/// <summary>
		/// WB is called last, so an override already sees panel, fontSize and both positions set.
		/// </summary>
		public void AC(EZB panel, int fontSize, QG iconPosition, QG closeButtonPosition)
		{
			HB = new KI("Content", null, null, panel, null, 0f);
			this.panel = panel;
			this.fontSize = fontSize;
			this.iconPosition = iconPosition;
			this.closeButtonPosition = closeButtonPosition;
			WB(panel);
		}

		protected void BC()
		{
			BD.YC.HB();
		}

		protected virtual void SB()
		{
		}

		protected virtual void TB(System.Action onComplete = null)
		{
			BD.YC.HB();
			HG.BB(onComplete);
		}

		protected virtual void UB()
		{
			BD.YC.IB();
		}

		protected virtual void VB(System.Action onComplete)
		{
			onComplete();
		}

		protected virtual void WB(EZB panel)
		{
		}

		/// <summary>
		/// Centres the body at half the panel width and uses 127 as its y offset. Without arguments
		/// it falls back to XQ.AO.NC and fontSize - 3, so fontSize 18 gives size 15.
		/// </summary>
		protected void CC(string text, float? size = null, YD format = null)
		{
			FDF.OB(HB,
					text,

					new QG(((KI)panel).UM.DB / 2f, (float)WG.BB(WG.BB(127f))),

					format ?? XQ.AO.NC,
					2,
					TextAnchor.UpperCenter,
					TextAlignment.Center,
					size ?? fontSize - 3,
					null, 1f, null, null,
					default(CCText.BoundingMode),
					"Body");
		}

		/// <summary>
		/// When closable is false no button is made; otherwise a press goes to GC.
		/// </summary>
		protected void DC()
		{
			if (!closable) return;

			FDF.GB(HB, panel.MR, () => GC(), null, null, 2f, closeButtonPosition, "Close Button");
		}

		protected void EC(YH icon)
		{
			FDF.JB(HB, icon, DND.HI, iconPosition, YM.Center, "Icon", 5f, null, 1f);
		}

		/// <summary>
		/// Uses the same x centring as CC but a y offset of 71, with a fixed format and size
		/// fontSize - 3.
		/// </summary>
		protected void FC(string title)
		{
			FDF.OB(HB,
						title,

						new QG(((KI)panel).UM.DB / 2f, (float)WG.BB(WG.BB(71f))),

						XQ.AO.QB(0.7f, FNB.AB),
						2,
						TextAnchor.UpperCenter,
						TextAlignment.Center,
						fontSize - 3,
						null, 1f, null, null,
						default(CCText.BoundingMode),
						"Title");
		}

		/// <summary>
		/// BD.YC.HB() runs before the SB hook, so the shared step happens even when a subclass
		/// leaves SB empty.
		/// </summary>
		private void GC()
		{
			BD.YC.HB();
			SB();
		}
	}
}
