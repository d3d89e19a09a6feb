/*
 * Fills the KCB slots: NUB becomes DB and takes close, GB and IB; RUB becomes CB; VUB becomes EB
 * and takes HB.
 */
using System;
using Dalvitro.Unity.TTT.Frontend;
using Lanrimex.Unity.Core;
using Lanrimex.Unity.Core.Frontend;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class LCB : KCB
	{
		public LCB(TSB context, Action close, Action finish):base(close, finish)
		{
			DB = new NUB(context, close, GB, IB);
			CB = new RUB(context);
			EB = new VUB(context, HB);
		}
	}
}
