/*
 * Base for objects bound to an SDB model that keep their message handlers in one TC set. Assigning
 * RD stores the model and then calls the PD hook. Dispose takes effect only once: it disposes the
 * subscriptions and then calls the QD hook. AE hands the model to IJ.AB only when ownsModel was
 * true and Dispose has not yet run.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using System;
	
	public abstract class HGC<A> : IDisposable
	    where A : SDB
	{
	    #region Private Parameters
	    private readonly bool ownsModel;
	    private readonly TC subscriptions;
	    private bool disposed;
	    private A model;
	    #endregion
	    #region Public Properties
	    public RC ZD
	    {
	        get { return subscriptions; }
	    }
	    public A RD
	    {
	        get { return model; }
	        set
	        {
	            model = value;
	            PD();
	        }
	    }
	    #endregion
	
	    protected HGC(bool ownsModel = false)
	    {
	        this.ownsModel = ownsModel;
	        subscriptions = new TC();
	    }
	    
	    #region IDisposable Members
	    public void Dispose()
	    {
	        if (disposed)
	        {
	            return;
	        }
	        disposed = true;
	        subscriptions.Dispose();
	        QD();
	    }
	    #endregion
	
	    protected virtual void PD()
	    {
	    }
	
	    protected void AE()
	    {
	        if (!ownsModel)
	        {
	            return;
	        }
	        if (disposed)
	        {
	            return;
	        }
	        IJ.AB((IDisposable)RD);
	    }
	
	    protected virtual void QD()
	    {
	    }
	
	    protected void BE<TMessage>(Action<TMessage> handler)
	        where TMessage : AD
	    {
	        ZC.YC.WC<TMessage>(handler, subscriptions);
	    }
	
	    /// <summary>
	    /// Unlike BE, this passes no subscription set, so the handler is not kept in subscriptions
	    /// and this Dispose does not release it.
	    /// </summary>
	    protected void CE<TMessage>(Action<TMessage> handler)
	        where TMessage : AD
	    {
	        ZC.YC.XC<TMessage>(handler);
	    }
	}
}
