/*
 * Supplies the three KCB slots: PTB as DB receives close, GB and IB, HTB as CB takes only context,
 * and CUB as EB receives HB.
 */
using System;
using Dalvitro.Unity.TTT.Frontend;
using Lanrimex.Unity.Core;
using Lanrimex.Unity.Core.Frontend;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class MCB : KCB
	{
		public MCB(TSB context, Action close, Action finish):base(close, finish)
		{
			DB = new PTB(context, close, GB, IB);
			CB = new HTB(context);
			EB = new CUB(context, HB);
		}
	}
}
