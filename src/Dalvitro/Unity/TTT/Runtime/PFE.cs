/*
 * Keeps the IBB it also passes to the base, so QN can give it to a new ZCE. SN and RN hand OP a
 * JEE and a TFE.
 */
using Lanrimex.Unity.Core;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class PFE : MFE
	{
		readonly IBB service;
		
		public PFE(RC a, IBB b, LZ c, XFE d, NDE e) : base(a, b, c, d, e)
		{
			this.service = b;
		}

		public override void SN()
		{
			this.OP(new JEE(this));
		}

		public override void QN()
		{
			this.OP(new ZCE(this, this.service));
		}

		public override void RN()
		{
			this.OP(new TFE(this));
		}
	}
}
