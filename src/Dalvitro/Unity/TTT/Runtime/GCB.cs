/*
 * Controller wrapping a QCB that is built with TF as its callback. KE runs once, guarded by EB,
 * and cleans up through BF when QCB.KB completes, before calling the caller's action. Dispose
 * calls BF only when KE has not started, since that completion does it. TF resets several shared
 * objects and passes 0.5 to the Action<float> given to the constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Dalvitro.Unity.TTT.DTO;
using Dalvitro.Unity.TTT.Generics;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	public sealed class GCB : DCB, IDisposable, ECB
	{
		private readonly GLD AB;

		private readonly UIB BB;

		private readonly Action<float> CB;

		private readonly QCB DB;

		private bool EB;

		public GCB(NLD a, GLD b, Action<float> d)
		{
			AB = b;
			CB = d;
			BB = new UIB("MultiplayerController");
			DB = new QCB(a, b, TF);
		}

		public void KE(ORC a, Action b)
		{
			// A second KE call returns at once, so KB's callback and BF run at most once per
			// instance.
			if (EB)
			{
				return;
			}
			EB = true;
			BB.GB();
			DB.KB(delegate ()
			{
				BF();
				b();
			});
		}

		public void LE()
		{
			LHB.EB(this);
			AK.AB(DB.JB(delegate ()
			{
				UF();
			}));
		}

		public void HF(Action a)
		{
			LHB.EB(this);
			DB.LB(a);
		}

		public void SF(Action a)
		{
			LHB.EB(this);
			DDD.MP = new HCB();
			DB.MB(a);
		}

		public void Dispose()
		{
			if (EB)
			{
				return;
			}
			BF();
		}

		public void ME(Action a)
		{
			DB.NB();
			a();
		}

		public EVD JE()
		{
			return new EVD();
		}

		public void OE(Action a)
		{
			DB.OB(a);
		}

		private void TF()
		{
			BD.YC.HB();
			PIB.GB.HB();
			AB.JB();
			BB.GB();
			QCB.GB();
			CB(0.5f);
		}

		private void BF()
		{
			if(AB != null)
			{
				AB.KB(TF);
			}
			UJ.AB(DB);
			UJ.AB(BB);
		}

		private void UF()
		{
			BB.EB(0.5f, new float?(10f));
		}
	}
}
