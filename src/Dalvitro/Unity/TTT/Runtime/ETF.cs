/*
 * Holds two callbacks; MJ and FJ both call FQ on RD, pass RD.CP to KC.EB, and in GB's callback run
 * AE before the minis or versus callback respectively.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class ETF : VGC<FTF>
	{
		private readonly Action _minisAction;
		private readonly Action _versusAction;

		public ETF(Action minisAction, Action versusAction) : base(true) 
		{
			_minisAction = minisAction;
			_versusAction = versusAction;
		}

		public JGB XI => new QTE();

		public void MJ()
		{
			((ZDB)RD).FQ();
			KC.EB(RD.CP).GB(() => {
				AE();
				_minisAction();
			}).FB(null);
		}

		public void FJ()
		{
			((ZDB)RD).FQ();
			KC.EB(RD.CP).GB(() => {
				AE();
				_versusAction();
			}).FB(null);
		}
	}
}
