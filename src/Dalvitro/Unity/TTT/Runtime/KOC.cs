/*
 * Reports each tracked target at most once, either as landed or as missed. Targets are keyed by IP
 * converted to a string, and a null target, one with JM false or one without an IP is ignored. GB
 * starts tracking an id. HB and FB act only on tracked ids; whichever of them runs first records
 * the id and fires its callback, and after that both ignore the id. Ids are never removed, so an
 * id that is reused later is not reported again.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using UnityEngine;
	using Lanrimex;
	using Lanrimex.Unity;
	
	public sealed class KOC
	{
	    private readonly IList<string> tracked;
	    private readonly IList<string> landed;
	    private readonly IList<string> missed;
	    private readonly Action<Vector3> onLanded;
	    private readonly Action onMissed;
	
	    public KOC(Action<Vector3> onLanded, Action onMissed)
	    {
	        this.onLanded = onLanded;
	        this.onMissed = onMissed;
	        tracked = new List<string>();
	        landed = new List<string>();
	        missed = new List<string>();
	    }
	#region Public Methods
	    public void FB(PLD target)
	    {
	        if (target == null || !target.JM || !target.IP.HasValue)
	        {
	            return;
	        }
	        
	        var id = target.IP.Value.ToString();
	        
	        if (!tracked.Contains(id))
	        {
	            // Ids not registered through GB are ignored, so a miss before tracking starts is
	            // not reported and does not block a later landing.
	            return;
	        }
	        
	        if (landed.Contains(id))
	        {
	            return;
	        }
	        
	        if (missed.Contains(id))
	        {
	            return;
	        }
	        
	        missed.Add(id);
	        onMissed.Invoke();
	    }
	    public void GB(PLD target)
	    {
	        if (target == null || !target.JM || !target.IP.HasValue)
	        {
	            return;
	        }
	        
	        var id = target.IP.Value.ToString();
	        
	        if (tracked.Contains(id))
	        {
	            return;
	        }
	        tracked.Add(id);
	    }
	    public void HB(PLD target)
	    {
	        if (target == null || !target.JM || !target.IP.HasValue)
	        {
	            return;
	        }
	        
	        var id = target.IP.Value.ToString();
	        
	        if (!tracked.Contains(id))
	        {
	            return;
	        }
	        
	        if (missed.Contains(id))
	        {
	            return;
	        }
	        
	        if (landed.Contains(id))
	        {
	            return;
	        }
	        landed.Add(id);
	        
	        onLanded.Invoke(target.CM);
	    }
	    #endregion
	}
}
