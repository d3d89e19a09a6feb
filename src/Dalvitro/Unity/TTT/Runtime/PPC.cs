/*
 * Shows an empty-state graphic and grey, centred "no trophies" text under a given parent, and
 * releases both in Dispose.
 */
using System;
using Dalvitro.Unity.TTT.Runtime.DTO;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class PPC : ZD, IDisposable
	{
		private readonly Material material;
		private YL graphic;
		private VD text;

		public PPC(Material material)
		{
			this.material = material;
		}

		/// <summary>
		/// Both parts are created under parent and then passed to JI.CB; Dispose releases the two
		/// fields assigned here.
		/// </summary>
		public void DB(QD parent)
		{
			this.graphic = YL.LR(this.material, EI.CB(new EI(112f, 72f)), BM.FB, "YouNoWinGraphic", UG.CB(new UG(0f, 94f)), UG.CB(new UG(400f, 56f)), null, false, 5f, parent, 1f, YM.BB, 1f);
			this.text = VD.LR("YouNoWinText", "You haven't won any trophies yet!", XQ.AO.DD, XJ.EB("838383"), parent, UG.CB(new UG(0f, 166f)), 0f, null, TextAnchor.UpperLeft, TextAlignment.Center, 10f, 1f, null, global::CCText.BoundingMode.Words);

			JI.CB(this.graphic);
			JI.CB(this.text);
		}

		public void Dispose()
		{
			UJ.AB(this.graphic);
			UJ.AB(this.text);
		}
	}
}
