/*
 * Gives KCB its slots: ITB as DB, wired to close, GB and IB; MTB as CB; EUB as EB, wired to HB.
 */
using System;
using Dalvitro.Unity.TTT.Frontend;
using Lanrimex.Unity.Core;
using Lanrimex.Unity.Core.Frontend;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class OCB : KCB
	{
		public OCB(TSB context, Action close, Action finish):base(close, finish)
		{
			DB = new ITB(context, close, GB, IB);
			CB = new MTB(context);
			EB = new EUB(context, HB);
		}
	}
}
