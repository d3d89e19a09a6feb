/*
 * Passes its constructor arguments unchanged to BNC and, when NB runs, hands RB to CB.SB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	
	public sealed class FNC : BNC
	{
	    public FNC(HNC context, IG start, IG end, Func<PLC, bool> predicate)
	        : base(context, start, end, predicate)
	    {
	    }
	
	    protected override void NB()
	    {
	        CB.SB(RB);
	    }
	}
}
