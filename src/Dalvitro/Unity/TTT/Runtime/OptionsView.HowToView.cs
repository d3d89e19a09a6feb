/*
 * Base for views built from three ATB steps that subclasses must assign in their constructors,
 * since every method dereferences them. FB and HB call DB.YC; GB hands CB.YC and then DB.YC to MC,
 * and IB hands EB.YC and then Finish.
 */
using System;
using Dalvitro.Unity.TTT.Frontend;
using Lanrimex.Unity.Core;
using Lanrimex.Unity.Core.Frontend;

namespace Dalvitro.Unity.TTT.Runtime
{
	public abstract class KCB : IDisposable
	{
		private readonly Action finishAction;
		private readonly Action closeAction;
		
		protected ATB CB;
		protected ATB DB;
		protected ATB EB;

		protected KCB(Action close, Action finish)
		{
			closeAction = close;
			finishAction = finish;
		}

		public void FB()
		{
			DB.YC(null);
		}
		
		public void Dispose()
		{
			UJ.AB(DB);
			UJ.AB(CB);
			UJ.AB(EB);
		}
		
		protected void GB()
		{
			MC.EB(new Action<Action>(CB.YC)).GB(new Action<Action>(DB.YC)).FB(null);
		}
		
		protected void HB()
		{
			DB.YC(null);
		}
		
		protected void IB()
		{
			MC.EB(new Action<Action>(EB.YC)).GB(Finish).FB(null);
		}
		
		/// <summary>
		/// Releases only EB here, while Dispose releases all three.
		/// </summary>
		private void Finish()
		{
			finishAction();
			UJ.AB(EB);
			closeAction();
		}
	}
}
