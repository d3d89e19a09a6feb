/*
 * Edits the three selections of an `LHB` model. Each setter returns early when the value is
 * unchanged; `JG` and `YI` also notify the view. `BJ` normalises the first two selections, writes
 * them back and passes all three to the submit callback.
 */
using UnityEngine;
using System;
using System.Linq;


using UnityEngine;


namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SRF: VGC<TRF>
	{
		public JGB XI
		{
			get
			{
				var e = new STE(CD.TB, CD.UB, CD.VB);
				
				return e;
			}
		}


		readonly Action AD;
		readonly Action<MFB> BD;
		readonly LHB CD;
		readonly HEB DD;


		public SRF(LHB model, HEB pastCard, Action doneDo, Action<MFB> submitDo): base(true)
		{
			CD = model;
			DD = pastCard;
			AD = doneDo;
			BD = submitDo;
		}


		public void JG(byte? i)
		{
			if (CD.TB==i)
			{
				return;
			}

			CD.TB = i;
			
			
			RD.ZS();
		}

		public void YI(byte i)
		{
			if (CD.UB==i)
			{
				return;
			}

			CD.UB = i;
			RD.ZU(i);
		}

		public void ZI(byte i)
		{
			if (CD.VB==i)
			{
				return;
			}

			// A change to `VB` does not notify the view.
			CD.VB = i;
		}

		public void AJ()
		{
			RD.FQ();

			KC.EB(RD.CP).GB(DJ).FB();
		}

		public void BJ()
		{
			RD.FQ();

			var myChoice  = CD.TB != null ? (byte?)PGE.HB(CD.TB.Value) : null;
			var attribute = CJ();

			CD.TB = myChoice;
			CD.UB = attribute;

			BD(new MFB(myChoice, attribute, CD.VB));
		}

		byte CJ()
		{
			var i = CD.UB;
			// The cap is the lower `LB` of both cards. With 3 and 5 the cap is 3, so a `UB` of 4
			// becomes 3.
			var n = System.Math.Min(CD.LB, DD.LB);

			if (i > n)
			{
				return n;
			}

			return i;
		}

		void DJ()
		{
			AE();

			AD();
		}
	}
}
