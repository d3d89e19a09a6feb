/*
 * Base for objects that show one tutorial at a time over the DKB held in DB. EX first calls
 * ZC.WC.HB. It then builds the tutorial for the given GEB kind around DB cast to CKB, with IR as
 * the close callback and, as the completion callback, a static method that sets a flag under
 * EXB.ZB. ShowTutorial hands the previous tutorial to IJ.AB before keeping and starting the new
 * one. Dispose hands over both the tutorial and DB.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	using Dalvitro.Unity.TTT.CarrerScene;
	using System;
	using Lanrimex;
	
	public abstract class GAC<A> : WCB
	    where A : DKB
	{
	    #region Private Parameters
	    private XJB tutorial;
	    #endregion
	    #region Protected Parameters
	    protected A DB;
	    #endregion
	
	    protected GAC()
	    {
	    }
	    
	    public void Dispose()
	    {
	        IJ.AB(tutorial);
	        IJ.AB((IDisposable)DB);
	    }
	
	    protected abstract void IR();
	
	    private void ShowTutorial(XJB next)
	    {
	        IJ.AB(tutorial);
	        tutorial = next;
	        tutorial.FB();
	    }
	
	    protected void EX(GEB kind)
	    {
	        ZC.WC.HB();
	        // A kind not listed here leaves the current tutorial in place, although ZC.WC.HB has
	        // already run.
	        switch (kind)
	        {
	            case GEB.AdvancedServe: { var owner = (CKB)this.DB; var onClose = new Action(this.IR); var onDone = new Action(GAC<A>.CompleteAdvancedServe); ShowTutorial(new YJB(owner, onClose, onDone)); break; }
	            case GEB.Return: { var owner = (CKB)this.DB; var onClose = new Action(this.IR); var onDone = new Action(GAC<A>.CompleteReturn); ShowTutorial(new ZJB(owner, onClose, onDone)); break; }
	            case GEB.Serve: { var owner = (CKB)this.DB; var onClose = new Action(this.IR); var onDone = new Action(GAC<A>.CompleteServe); ShowTutorial(new AKB(owner, onClose, onDone)); break; }
	            case GEB.Spin: { var owner = (CKB)this.DB; var onClose = new Action(this.IR); var onDone = new Action(GAC<A>.CompleteSpin); ShowTutorial(new BKB(owner, onClose, onDone)); break; }
	        }
	    }
	
	    private static void CompleteAdvancedServe()
	    {
	        EXB.ZB.JB.CB = true;
	    }
	
	    private static void CompleteReturn()
	    {
	        EXB.ZB.MB.CB = true;
	    }
	
	    private static void CompleteServe()
	    {
	        EXB.ZB.NB.CB = true;
	    }
	
	    private static void CompleteSpin()
	    {
	        EXB.ZB.OB.CB = true;
	    }
	}
}
