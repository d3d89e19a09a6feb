/*
 * Turns a millisecond offset from the given Func<int>, read fresh on each access, into times. CB
 * adds the offset to CMF.AB and DB(t) subtracts it, so an offset of 1500 gives t minus 1.5
 * seconds.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class SBB
	{
		private readonly Func<int> AB;

		public SBB(Func<int> a)
		{
			AB = a;
		}

		[RF]
		public int BB => AB();

	    [RF]
		public DateTime CB => CMF.AB.AddMilliseconds(BB);

	    public DateTime DB(DateTime a)
		{
			return a.AddMilliseconds(-BB);
		}
	}
}
