/*
 * Holds an amount, a JBD kind and a spread passed through UJ.YB with 0 and 0.7, where a null
 * spread becomes 0 first; LB builds a YAD from these values with a true flag.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using UnityEngine;
	using Lanrimex;
	using Lanrimex.Unity;
	
	public sealed class WAD : CQB
	{
	    private readonly float amount;
	    private readonly float? spread;
	    private readonly JBD kind;
	
	    public WAD(float amount, JBD kind = JBD.Any, float? spread = null)
	    {
	        this.amount = amount;
	        this.kind = kind;
	        this.spread = UJ.YB(spread??0F, 0F, 0.7F);
	    }
	
	#region Public Methods
	    public GQB LB()
	    {
	        return new YAD(amount, kind, true, spread);
	    }
	#endregion
	}
}
