/*
 * Wraps a particle effect created by CB or DB through KQ.IO and controls its ParticleSystem. The
 * private constructor passes the effect to YJ.FB with 8, takes the ParticleSystem from the
 * effect's TL and stops it, so a new instance stays idle until EB. Dispose calls QM(0F) on the
 * effect.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Dalvitro.Unity;
	using Dalvitro.Unity.TTT;
	using System;
	using UnityEngine;
	using Lanrimex;
	using Lanrimex.Unity;
	
	public sealed class PKB : System.IDisposable
	{
	    private readonly ParticleSystem particles;
	    private readonly OD effect;
	    #region Constructors
	    private PKB(OD source)
	    {
	        effect = source;
	        YJ.FB(effect, 8F);
	        particles = ((ND)effect).TL.GetComponent<ParticleSystem>();
	        particles.Stop();
	    }
	    #endregion
	    #region Public Methods
	    public static PKB CB()
	    {
	        var created = KQ.IO.JB.BB(default(Vector3?), default(Quaternion?), default(float?), null, null, null, default(Vector3?), false);
	        return new PKB(created);
	    }
	    public static PKB DB()
	    {
	        var created = KQ.IO.KB.BB(default(Vector3?), default(Quaternion?), default(float?), null, null, null, default(Vector3?), false);
	        return new PKB(created);
	    }
	    #endregion
	    #region IDisposable Members
	    public void Dispose()
	    {
	        effect.QM(0F);
	    }
	    #endregion
	    #region Public Methods
	    public void EB(bool prewarm = false)
	    {
	        if (prewarm)
	        {
	            // Prewarming clears existing particles and simulates one full duration, so the
	            // effect looks already running when Play starts.
	            particles.Clear();
	            particles.Simulate(particles.duration);
	        }
	        particles.Play();
	    }
	    public void FB()
	    {
	        particles.Stop();
	    }
	    #endregion
	}
}
