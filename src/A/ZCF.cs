/*
 * Creates a disconnect button with a clickable graphic and moves or fades it in and out by tweens,
 * with one isActive flag gating both clicks and moves. EB and IB slide it to the shown position
 * only when inactive, and HB slides it away only when active. FB sets isActive once its fade-in
 * completes, while GB clears it at once. Dispose releases the button and the sprite.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using XQ = Dalvitro.Unity.TTT.Runtime.XQ;

namespace A
{
	/// <inheritdoc />
	/// <summary>Used for a Disconnect button.</summary>
	public sealed class ZCF : YCF, IDisposable
	{
		private readonly TD button;
		private readonly SM sprite;
		private readonly Action onDisconnect;
		/// <summary>
		/// Gates OnClick and the slide methods; set by EB, IB and OnShown, cleared by GB and HB.
		/// </summary>
		private bool isActive;

		private ZCF(QD parent, Action disconnect)
		{
			onDisconnect = disconnect;
			sprite = new TM(XQ.BP.BB, XQ.WQ.OB).RB();
			button = new KI("DisconnectButton", null, new QG(WNF.OB - (float)VG.BB(VG.BB(10f)), WG.BB(WG.BB(3f))), parent, null, 0f);
			var graphic = FDF.JB(button, sprite.VB, new QG(0f, 0f), null, null, 2f, "Graphic", YM.BB);
			JI.JB(graphic, OnClick);
			JI.PB(button, null, iTween.EaseType.linear, null, null, iTween.LoopType.none, null);
		}

		/// <inheritdoc />
		public static YCF JB(QD parent, Action disconnect)
		{
			return new ZCF(parent, disconnect);
		}

		/// <inheritdoc />
		public void EB()
		{
			if (isActive) return;
			isActive = true;
			JI.QB(button, null, iTween.EaseType.linear, null, null, 0.5f, null, WG.BB(WG.BB(3f)), null, iTween.LoopType.none, null, null);
		}

		/// <inheritdoc />
		public void Dispose()
		{
			((IDisposable)button).Dispose();
			PM.AB<SM>(sprite);
		}

		/// <inheritdoc />
		public void FB(float duration)
		{
			ZJ.XB(button, true);
			// isActive is set only when the fade ends, through OnShown, so clicks during the
			// fade-in are ignored.
			ZJ.EB(button, 1f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, OnShown);
		}

		/// <inheritdoc />
		public void GB(float duration)
		{
			// Cleared before the fade-out starts, so clicks stop at once.
			isActive = false;
			ZJ.XB(button, true);
			ZJ.EB(button, 0f, null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, duration, null, null);
		}

		/// <inheritdoc />
		public void HB()
		{
			if (!isActive) return;
			ZJ.XB(button, true);
			isActive = false;
			JI.QB(button, null, iTween.EaseType.linear, null, null, 0.5f, null, -WG.BB(WG.BB(73f)), null, iTween.LoopType.none, null, null);
		}

		/// <inheritdoc />
		public void IB()
		{
			if (isActive) return;
			isActive = true;
			JI.QB(button, null, iTween.EaseType.linear, true, null, 0.5f, null, WG.BB(WG.BB(3f)), null, iTween.LoopType.none, null, null);
		}

		private void OnClick()
		{
			if (isActive)
				onDisconnect();
		}

		private void OnShown()
		{
			isActive = true;
		}
	}
}
