/*
 * Reports whole milliseconds elapsed since construction or the last BB call, measured against
 * MZF.AB.
 */
using System;
using Dalvitro.Unity.TTT.Multiplayer;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class HNE
	{
		private DateTime _start;

		public HNE()
		{
			BB();
		}

		public void BB()
		{
			_start = MZF.AB;
		}

		public int CB
		{
			get { return (int) (MZF.AB - _start).TotalMilliseconds; }
		}
	}
}
