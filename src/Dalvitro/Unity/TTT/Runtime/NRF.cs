/*
 * `CG` runs the view's `CP` step, then `WI` calls `AE` and the callback given at construction.
 */
using System;
using UnityEngine;


namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class NRF: VGC<ORF>
	{
		readonly Action MB;


		public NRF(Action doneDo): base(true)
		{
			MB = doneDo;
		}


		public void CG()
		{
			RD.FQ();

			KC.EB(RD.CP).GB(WI).FB();
		}

		void WI()
		{
			AE();

			MB();
		}
	}
}
