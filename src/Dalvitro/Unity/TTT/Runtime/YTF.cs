/*
 * Runs RD.FQ, then plays RD.CP through KC; FF then calls AE and the stored callback.
 */
using System;
using Lanrimex;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class YTF: VGC< ZTF >
	{
		public YTF( Action i ) : base( true )
		{
			PC = i;
		}

		public void DF()
		{
			RD.FQ();
			KC.EB( RD.CP ).GB( FF ).FB();
		}

		private void FF()
		{
			AE();
			PC();
		}
		private readonly Action PC;
		
	}
}
