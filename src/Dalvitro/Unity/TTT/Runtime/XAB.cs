/*
 * Trophy that succeeds when the value passed to MB(int) is at least the threshold given at
 * construction; with a threshold of 10, 9 fails and 10 succeeds.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class XAB : WAB
	{
		private readonly int DB;

		public XAB(int a, int b, Action<int> d) : base(a, d)
		{
			DB = b;
		}

		protected override bool LB(int a)
		{
			return a >= DB;
		}
	}
}
