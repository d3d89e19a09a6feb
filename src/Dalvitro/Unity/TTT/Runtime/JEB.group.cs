/*
 * Scores a round for one bound player and adds the result to the player's KB total. CC records the
 * outcome, the base points, YB's outcome points and a card bonus fraction, adds TB to KB and looks
 * up QB in the DFB table. DC clears the scores, and AC scores RHB.GB with zero base points.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Dalvitro.Unity;
	using Dalvitro.Unity.TTT;
	using System;
	using UnityEngine;
	using Lanrimex;
	using Lanrimex.Unity;
	
	public abstract class JEB<A> : IEB
	    where A : HEB
	{
	    private readonly DFB levels;
	    #region Protected Parameters
	    protected A BB;
	    #endregion
	    #region Private Parameters
	    private byte resultPoints;
	    private float cardBonus;
	    private PEB level;
	    private RHB result;
	    private uint startPoints;
	    private ushort? optionalValue;
	    private bool enabled;
	    private byte basePoints;
	    #endregion
	    #region Public Properties
	    public byte NB
	    {
	        get { return resultPoints; }
	        protected set { resultPoints = value; }
	    }
	    public byte OB
	    {
	        // Applies the card fraction to base plus outcome points, and the cast truncates the
	        // result: WB 10, NB 20 and PB 0.1 give 3.
	        get { return unchecked((byte)(((WB + NB) * PB))); }
	    }
	    public float PB
	    {
	        get { return cardBonus; }
	        protected set { cardBonus = value; }
	    }
	    public PEB QB
	    {
	        get { return level; }
	        protected set { level = value; }
	    }
	    public RHB RB
	    {
	        get { return result; }
	        protected set { result = value; }
	    }
	    public uint SB
	    {
	        get { return startPoints; }
	        protected set { startPoints = value; }
	    }
	    public byte TB
	    {
	        // The int sum wraps into a byte: 10 + 20 + 3 gives 33, but a sum of 300 would become
	        // 44.
	        get { return unchecked((byte)(((WB + NB) + OB))); }
	    }
	    public ushort? UB
	    {
	        get { return optionalValue; }
	        protected set { optionalValue = value; }
	    }
	    public bool VB
	    {
	        get { return enabled; }
	        protected set { enabled = value; }
	    }
	    public byte WB
	    {
	        get { return basePoints; }
	        protected set { basePoints = value; }
	    }
	    #endregion
	
	    public void ZB(A player)
	    {
	        if (BB != null)
	        {
	            // A player can be bound only once per instance, and a second call throws even when
	            // it passes the same player.
	            throw new InvalidOperationException(string.Format("Player [{0}] has already been set on this GlassTableResultsPlayer", player.IB));
	        }
	        
	        BB = player;
	        SB = player.KB;
	    }
	
	    public void AC()
	    {
	        CC(RHB.GB, 0);
	    }
	
	    protected JEB(DFB levelTable)
	    {
	        levels = levelTable;
	    }
	
	    /// <summary>
	    /// Each card tier adds 0.05, from 0.05 for ClubCard up to 0.25 for GoldCard; any other
	    /// value adds nothing.
	    /// </summary>
	    private float GetCardBonus(LAB card)
	    {
	        switch (card)
	        {
	            case LAB.ClubCard: return 0.050F;
	            case LAB.NationalCard: return 0.100F;
	            case LAB.InternationalCard: return 0.150F;
	            case LAB.WorldChampCard: return 0.200F;
	            case LAB.GoldCard: return 0.250F;
	            default: return 0.000F;
	        }
	    }
	
	    protected abstract void XB(ushort value);
	
	    protected abstract byte YB(RHB outcome);
	
	    /// <summary>
	    /// ZB must run first because this reads BB. SB is taken before KB is raised, so QB comes
	    /// from the total held before this round.
	    /// </summary>
	    protected void CC(RHB outcome, byte points)
	    {
	        RB = outcome;
	        WB = points;
	        NB = YB(outcome);
	        PB = GetCardBonus(BB.JB);
	        SB = BB.KB;
	        BB.KB = unchecked((uint)(SB + TB));
	        QB = levels.CB(SB);
	        XB(BB.NB);
	    }
	
	    protected void DC(RHB outcome)
	    {
	        RB = outcome;
	        WB = 0;
	        NB = 0;
	        PB = 0;
	        QB = levels.CB(SB);
	        VB = false;
	        UB = null;
	    }
	}
}
