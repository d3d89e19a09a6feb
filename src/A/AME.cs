/*
 * Runs the guest side of a versus match. The constructor subscribes LV to CBE messages. FL opens
 * the screen and creates and starts the guest match. The first CBE then builds the AJE session.
 * Dispose tears all of these down.
 */
using System;
using Dalvitro.Unity.TTT.Runtime;

namespace A
{
	public sealed class LAE : NY, IDisposable
	{
		private readonly VC _subscriptions;

		private readonly IAB _connection;

		private readonly BAB _role;

		private bool _disposed;

		private UHB _screenHandle;

		private AJE _guestSession;

		private CZ _match;

		public LAE(BAB role, IAB connection)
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
				VIF.AB(_guestSession);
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
			_match = OD.DB<OZ>().Multiplayer.CreateMatchGuest(_role, _connection);
			_match.VB();
		}

		private void LV(CBE _)
		{
			// Unsubscribes first, so a later CBE cannot build a second session.
			BD.AD.XC<CBE>(LV);
			_guestSession = new AJE(_connection, _role.OB, _role.PB.IL);
		}
	}
}
