/*
 * Drives language options. ZF ignores the active language; for any other language it stores the
 * choice through GQB, SXB.XB and NGC. If the font can no longer draw the player's name, it resets
 * the name to QVB.EB, then replaces EGD.ZO and schedules a restart after 1.1. ZE runs the release
 * handler and asks RD to close through CP, and OnClosed then calls AE and the cancel handler.
 */
using System;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class VAF : VGC<WAF>
	{
		private readonly Action releaseHandler_;
		private readonly Action cancelHandler_;
		private readonly string activeLanguage_;

		public VAF
			(
			string activeLanguage,
			Action releaseHandler,
			Action cancelHandler) : base(true)
		{
			this.activeLanguage_ = activeLanguage;
			this.releaseHandler_ = releaseHandler;
			this.cancelHandler_ = cancelHandler;
		}

		public static void AF()
		{
			GQB.EB("Options - Language");
		}

		public void ZE()
		{
			this.releaseHandler_.Invoke();
			base.RD.CP(new Action(this.OnClosed));
		}
		
		public void ZF(string newValue)
		{
			// activeLanguage_ is fixed at construction, so picking it causes no side effects and
			// no restart.
			if(newValue == this.activeLanguage_)
			{
				return;
			} // end of if (newValue)

			ZC.WC.HB();
			GQB.DQB.YPB.DB(newValue);
			SXB.XB.TB = newValue;
			NGC.DB(newValue);

		    // The check runs after NGC.DB has received the new language, so the name is tested
		    // against the font for that language.
		    if (!LQ.JN.FB.LB(SXB.XB.UB))
		    {
		        FL.JB("Cannot render player name [{0}]. Resetting name to default: [{1}]", new object[] { SXB.XB.UB, QVB.EB });
		        SXB.XB.UB = QVB.EB;
		    }

		    EGD.ZO = new DKB();
		    TND.AB(UTC.Restart, null, 1.1f);
		}

		public void AG(DBF screen)
		{
			base.RD.WS(screen);
		}

		private void OnClosed()
		{
			// AE runs before the cancel handler, so base cleanup comes first.
			base.AE();
			this.cancelHandler_.Invoke();
		}
	} // end of VAF
} // end of namespace Dalvitro.Unity.TTT.Runtime
