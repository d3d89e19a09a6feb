/*
 * Runs the host side of a versus match. The constructor subscribes LV to CBE messages. FL opens
 * the screen and creates and starts the host match. The first CBE then builds the FJE session.
 * Dispose tears all of these down.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class CME : NY, IDisposable
	{
		private readonly VC _subscriptions;

		private readonly IAB _connection;

		private readonly CAB _role;

		private bool _disposed;

		private UHB _screenHandle;

		private FJE _hostSession;

		private CZ _match;

		public CME(CAB role, IAB connection)
		{
			_role = role;
			_connection = connection;
			_subscriptions = new VC();
			BD.AD.WC<CBE>(LV, _subscriptions);
		}

		public void Dispose()
		{
			// The _disposed flag makes a second Dispose call do nothing.
			if (!_disposed)
			{
				_disposed = true;
				_subscriptions.Dispose();
				VIF.AB(_screenHandle);
				_role.PB.RJ();
				VIF.AB(_hostSession);
				VIF.AB(_match);
			}
		}

		public void FL()
		{
			_screenHandle = LHB.KHB.FB("Versus Match");
			LHB.IHB.WGB.HB("Versus Match");
			YED.EC();
			SLD.IB();
			UMC.HB(UMC.EB(MB.NB, AM.ZL.AB));
			_role.PB.FL();
			_match = OD.DB<OZ>().Multiplayer.CreateMatchHost(_role, _connection);
			_match.VB();
		}

		private void LV(CBE _)
		{
			// Unsubscribes first, so a later CBE cannot build a second host session.
			BD.AD.XC<CBE>(LV);
			_hostSession = new FJE(_connection, _role.OB, _role.PB.IL);
		}
	}
}
