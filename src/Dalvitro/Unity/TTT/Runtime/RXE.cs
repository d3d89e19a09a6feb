/*
 * Drives one name-tag chip and its text label, both taken from a parent object. The constructor
 * builds the label with 0 passed to VB, and GB later passes 1. JB applies a per-chip state, and IB
 * dims the chip only if that state asked for it. The caller supplies the two HM values whose OB
 * materials are swapped onto the chip.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using UnityEngine;
	using System;

	public sealed class RXE : IDisposable
	{
		private readonly OD chip;
		private readonly HM dimmedMaterial;
		private readonly HM highlightMaterial;
		private readonly OD textAnchor;
		private bool dimOnRelease;
		private YHC nameText;

		/// <summary>
		/// The suffix is appended to NAME_TAG_CHIP_ and TEXT_ to name the two objects FK.HB returns
		/// for parent.
		/// </summary>
		public RXE(OD parent, string suffix, HM dimmedMaterial, HM highlightMaterial)
		{
			this.chip = FK.HB(parent, "NAME_TAG_CHIP_" + suffix);
			this.textAnchor = FK.HB(parent, "TEXT_" + suffix);
			this.textAnchor.FM *= UM.JB<float>(1f, 1f, 0.5f);
			this.dimmedMaterial = dimmedMaterial;
			this.highlightMaterial = highlightMaterial;
			// CreateName passes textAnchor to YHC.XR, so textAnchor must be assigned before this
			// call.
			this.CreateName(0f);
		}

		public void GB()
		{
			this.nameText.VB(1f, false);
		}

		public void Dispose()
		{
			this.nameText.AB();
		}

		public void HB()
		{
			this.nameText.EB(new float?(1f), null, iTween.EaseType.linear, null, true, iTween.LoopType.none, null, new float?(0.3f), null, null);
		}

		public void IB()
		{
			if (this.dimOnRelease)
			{
				this.Dim();
			}
		}

		/// <summary>
		/// state.DB is only stored here, and the dimming it requests waits for the next IB call.
		/// state.EB highlights at once.
		/// </summary>
		public void JB(EYE.DYE state)
		{
			this.nameText.DU = state.FB;
			this.dimOnRelease = state.DB;
			if (state.EB)
			{
				this.Highlight();
			}
			((QD)this.nameText).TL.GetComponent<Renderer>().material.renderQueue = 9005;
		}

		/// <summary>
		/// 名前を生成する
		/// </summary>
		private void CreateName(float alpha)
		{
			this.nameText = YHC.XR("PlayerName", string.Empty, null, LQ.JN.DB, 22f, this.textAnchor, null, null, null, null, Color.white, null, 180f, null, GHC.GB, XHC.AB, ZHC.FB, null, null, null, null, null, null, null, null, null, null, false);
			((QD)this.nameText).TL.GetComponent<Renderer>().material.renderQueue = 9005;
			((QD)this.nameText).ZL = ZJ.KB(new Vector3(90f, 0f, 0f));
			((QD)this.nameText).YL = new Vector3(5.5f, 1f, -(float)NG.BB(NG.BB(13.5f)));
			YJ.FB(this.nameText, 22.9f);
			((QD)this.nameText).XL = OL.AB;
			this.nameText.VB(alpha, false);
		}

		/// <summary>
		/// プレイヤーネームチップを無色にする
		/// </summary>
		private void Dim()
		{
			((ND)this.chip).TL.GetComponent<Renderer>().material = this.dimmedMaterial.OB;
			// Unlike Highlight, Dim also greys the text and then reapplies render queue 9005, the
			// same value CreateName and JB set.
			this.nameText.QT = Color.grey;
			((QD)this.nameText).TL.GetComponent<Renderer>().material.renderQueue = 9005;
		}

		/// <summary>
		/// プレイヤーネームチップを強調色にする
		/// </summary>
		private void Highlight()
		{
			((ND)this.chip).TL.GetComponent<Renderer>().material = this.highlightMaterial.OB;
		}
	}
}
