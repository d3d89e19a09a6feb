/*
 * Turns game events into bus messages. Each public method builds one message and publishes it
 * through AB, which calls BD.AD.OC. The constructor subscribes QB, so each VJB received is
 * answered with an EBE; Dispose removes that subscription.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class BME : IDisposable
	{
		public BME()
		{
			BD.AD.WC<VJB>(QB, null);
		}

		private static void AB<TMessage>(TMessage message) where TMessage : class, CD
		{
			BD.AD.OC<TMessage>(message);
		}

		public void BB()
		{
			AB(new DBE());
		}

		public void CB()
		{
			AB(new JBE());
		}

		public void DB(PFD outcome)
		{
			if (outcome.TB.CB == 1)
			{
				AB(new GBE());
			}
			else
			{
				AB(new LBE());
			}
		}

		public void EB(TJD state)
		{
			// JB counts from 1, so JB 1 reads HB[0] on each side.
			int index = state.JB - 1;
			VJD first = state.FB.DB;
			VJD second = state.GB.DB;
			// A tie counts as the first side not leading, so equal GB values send MBE.
			bool firstLeads = first.GB > second.GB;
			YCD score = new YCD(first.GB, first.HB[index], second.GB, second.HB[index]);
			if (firstLeads)
			{
				AB(new HBE(score));
			}
			else
			{
				AB(new MBE(score));
			}
		}

		public void FB(PFD outcome)
		{
			if (outcome.TB.CB == 1)
			{
				AB(new IBE());
			}
			else
			{
				AB(new NBE());
			}
		}

		public void Dispose()
		{
			BD.AD.XC<VJB>(QB);
		}

		public void GB()
		{
			AB(new YAE());
		}

		public void HB()
		{
			AB(new ABE());
		}

		public void IB()
		{
			AB(new BBE());
		}

		public void JB()
		{
			AB(new FBE());
		}

		public void KB()
		{
			AB(new KBE());
		}

		public void LB()
		{
			AB(new IDB());
		}

		public void MB()
		{
			AB(new SBE());
		}

		public void NB()
		{
			AB(new WBE());
		}

		public void OB()
		{
			AB(new XBE());
		}

		public void PB(TJD state)
		{
			UJD first = state.FB;
			UJD second = state.GB;
			// HB and JB both equal to 1 send each side's HB[0]; any other combination sends each
			// side's EB. Every value is narrowed to byte.
			UBE message = ((state.HB != 1 || state.JB != 1) ? new UBE((byte)first.DB.GB, (byte)first.EB, (byte)second.DB.GB, (byte)second.EB) : new UBE((byte)first.DB.GB, (byte)first.DB.HB[0], (byte)second.DB.GB, (byte)second.DB.HB[0]));
			AB(message);
		}

		private void QB(VJB message)
		{
			AB(new EBE());
		}
	}
}
