/*
 * Base for flow states built from an owner KQE and an LQE context. It caches the context's GD.OB,
 * FD and ID objects and gives subclasses empty virtual hooks to override. BC and OC follow one
 * sequence: send a TAE signal, call HD.WB through JD, run a BB step, then pass BB's resulting
 * title to the owner through PC. BC also pushes a WKE through LD and calls DB.LC first. DC
 * disposes the VC before the ED hook runs.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public abstract class LOE : KOE
	{
		protected readonly VC AB;

		protected readonly IAB BB;

		private readonly LQE context;

		protected readonly JBB DB;

		protected readonly KQE EB;

		protected readonly KAB FB;

		protected RXE HD
		{
			get { return context.HD; }
		}

		protected LOE(KQE owner, LQE flowContext)
		{
			EB = owner;
			context = flowContext;
			AB = new VC();
			DB = flowContext.GD.OB;
			BB = flowContext.FD;
			FB = flowContext.ID;
		}

		public virtual void YB()
		{
			// Overrides that do not call the base skip the owner's UC.
			EB.UC();
		}

		public void ZB()
		{
			DD();
		}

		public virtual void AC()
		{
		}

		public virtual void BC()
		{
			ID(new TAE());
			LD(new WKE());
			DB.LC();
			JD();
			BB.AC();
			// The title is read only after BB.AC has run, so it comes from the state that call
			// leaves.
			string title = BB.SB.IB;
			EB.PC(title);
		}

		public virtual void CC()
		{
		}

		public void DC()
		{
			AB.Dispose();
			ED();
		}

		public virtual void EC()
		{
		}

		public virtual void FC()
		{
		}

		public virtual void GC()
		{
		}

		public virtual void HC()
		{
		}

		public virtual void IC()
		{
		}

		public virtual void JC()
		{
		}

		public virtual void KC(VCD value)
		{
		}

		public virtual void LC()
		{
		}

		public virtual void MC()
		{
		}

		public virtual void NC(NAB value)
		{
		}

		public virtual void OC()
		{
			ID(new TAE());
			JD();
			BB.DC();
			string title = BB.TB.IB;
			EB.PC(title);
		}

		public virtual void PC()
		{
		}

		public virtual void QC()
		{
		}

		public virtual void RC()
		{
		}

		public virtual void SC()
		{
		}

		public virtual void TC(VCD value)
		{
		}

		public virtual void UC()
		{
		}

		public virtual void VC()
		{
		}

		public virtual void WC()
		{
		}

		public virtual void XC()
		{
		}

		public virtual void YC()
		{
		}

		public virtual void ZC()
		{
		}

		public virtual void AD()
		{
		}

		public virtual void BD()
		{
		}

		public virtual void CD()
		{
		}

		protected virtual void DD()
		{
		}

		protected virtual void ED()
		{
		}

		/// <summary>
		/// A null signal is dropped, and any other signal goes to BD.AD.OC.
		/// </summary>
		protected void ID<T>(T signal) where T : class, CD
		{
			if (signal != null)
			{
				Dalvitro.Unity.TTT.Runtime.BD.AD.OC(signal);
			}
		}

		protected void JD()
		{
			HD.WB();
		}

		protected void KD()
		{
			HD.KC();
		}

		/// <summary>
		/// This overload hands the item to DB.OC and then calls DB.MC. The overload that takes
		/// onDone calls only DB.OC, with the callback.
		/// </summary>
		protected void LD<T>(T screen) where T : WJF
		{
			DB.OC(screen);
			DB.MC();
		}

		protected void MD<T>(T screen, Action onDone) where T : XJF
		{
			DB.PC(screen, onDone);
		}

		protected void LD<T>(T screen, Action onDone) where T : WJF
		{
			DB.OC(screen, onDone);
		}
	}
}
