/*
 * Immutable record of six positions, an index and three bounds derived from an MZB area; the
 * positions are not stored in parameter order, for example first goes to PB and second goes to KB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using UnityEngine;
	
	public sealed class SLB
	{
	    #region Public Properties
	    public Vector3 KB { get; private set; }
	    public Vector3 LB { get; private set; }
	    public Vector3 MB { get; private set; }
	    public Vector3 NB { get; private set; }
	    public Vector3 OB { get; private set; }
	    public Vector3 PB { get; private set; }
	    public int QB { get; private set; }
	    public float RB { get; private set; }
	    public float SB { get; private set; }
	    public float TB { get; private set; }
	    #endregion
	
	    public SLB(Vector3 first, Vector3 second, Vector3 third, Vector3 fourth, Vector3 fifth, Vector3 sixth, MZB area, int index)
	    {
	        PB = first;
	        KB = second;
	        NB = third;
	        OB = fourth;
	        LB = fifth;
	        MB = sixth;
	        QB = index;
	        // Each bound sits 1.8 inside half an area size: area.FB 10 gives TB -3.2 and RB 3.2,
	        // and area.EB 8 gives SB 2.2.
	        TB = area.FB/-2F + 1.8F;
	        RB = area.FB/2F - 1.8F;
	        SB = area.EB/2F - 1.8F;
	    }
	}
}
