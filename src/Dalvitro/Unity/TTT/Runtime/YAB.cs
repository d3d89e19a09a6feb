/*
 * Trophy that succeeds on the parameterless MB once JPB.QB.AC is 50000 or more.
 */
using System;
using Dalvitro.Unity.TTT.DTO;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class YAB : WAB
	{
	    public YAB(int a, Action<int> b) : base(a, b)
		{
		}

		protected override bool LB()
	    {
			return JPB.QB.AC >= 50000;
	    }
	}
}
