/*
 * Defines two FNE-based states. HWE's DB sends its LCE result through LB with OnResult registered
 * for a CIE reply and OnTimeout passed to EB with 10f, then calls OB.WK.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;
using UnityEngine;

namespace A
{
	public sealed class GNE : FNE
	{
		public GNE(QRE controller) : base(controller)
		{
		}
	}
	public sealed class HWE : FNE
	{
		private LCE _result;

		public LCE PB
		{
			private get
			{
				return _result;
			}
			set
			{
				_result = value;
			}
		}

		public HWE(QRE controller) : base(controller)
		{
		}

		public override void DB()
		{
			LB.JC(PB).CB<CIE>(OnResult).EB(10f, OnTimeout).LB();
			OB.WK();
		}

		public override void EB()
		{
			PB = null;
		}

		public override void FB()
		{
			AB.MB();
		}

		public override void GB()
		{
			PB.AE();
			AB.OB();
		}
		private void OnResult(CIE message)
		{
			OB.JL();
		}

		private void OnTimeout()
		{
			LB.GC();
			AB.MB();
		}
	}
}
