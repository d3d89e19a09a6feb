/*
 * KN calls WK first, then casts NR to KZ and passes GE.ES to its XK. PM does nothing.
 */
using System;
using Lanrimex;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class CGE : QBE
	{
		public CGE(MFE a) : base(a)
		{
		}

		public override void PM()
		{
		}

		protected override void KN()
		{
			this.WK();
			((KZ)this.NR).XK(new Action(this.GE.ES));
		}
	}
}
